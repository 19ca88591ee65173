// Stand-in for the Silverlight runtime's XAML parser: builds objects from a XAML page at run time. Types are found by
// XML namespace (clr-namespace:, or an assembly's XmlnsDefinition); attributes set properties, attached properties
// and events (hooked to the page's root object, from templates too); property elements, content properties, x:Name,
// x:Key and the Binding, StaticResource and x:Null markup extensions are understood.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class XmlnsDefinitionAttribute : Attribute
    {
        public XmlnsDefinitionAttribute(string xmlNamespace, string clrNamespace)
        {
            XmlNamespace = xmlNamespace;
            ClrNamespace = clrNamespace;
        }

        public string XmlNamespace { get; private set; }
        public string ClrNamespace { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Carries only a message, while Silverlight's XamlParseException also reports the line number
    /// and position in the XAML where parsing stopped.
    /// </summary>
    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message)
        {
        }
    }

    public static class XamlReader
    {
        public static object Load(string xaml)
        {
            return new XamlLoader(null, new object[0]).BuildRoot(XElement.Parse(xaml), null);
        }

        internal static void LoadComponent(object component, string xaml)
        {
            new XamlLoader(component, new object[0]).BuildRoot(XElement.Parse(xaml), component);
        }
    }

    internal class XamlLoader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly Dictionary<XName, Type> Types = new Dictionary<XName, Type>();

        private readonly object _component;
        private readonly List<object> _scope;
        private readonly Dictionary<string, object> _names = new Dictionary<string, object>();

        /// <param name="component">The page's root object, whose methods handle the events that the XAML names.</param>
        /// <param name="outerScope">The objects around a template, whose resources it can use.</param>
        internal XamlLoader(object component, IEnumerable<object> outerScope)
        {
            _component = component;
            _scope = outerScope.ToList();
        }

        internal object BuildRoot(XElement element, object instance)
        {
            object root = Build(element, instance);
            // A user control built from a template keeps the names of its own page.
            var rootElement = root as FrameworkElement;
            if (rootElement != null && (instance != null || rootElement.NameScope == null))
                rootElement.NameScope = _names;
            return root;
        }

        private object Build(XElement element, object instance)
        {
            object target = instance ?? Activator.CreateInstance(ResolveType(element.Name));
            _scope.Add(target);
            try
            {
                foreach (XAttribute attribute in element.Attributes())
                    SetAttribute(target, attribute, element);

                var template = target as DataTemplate;
                if (template != null)
                {
                    XElement content = element.Elements().First();
                    object component = _component;
                    List<object> scope = _scope.ToList();
                    template.Factory = () => (DependencyObject)new XamlLoader(component, scope).BuildRoot(content, null);
                    return target;
                }

                foreach (XElement child in element.Elements())
                {
                    int dot = child.Name.LocalName.IndexOf('.');
                    if (dot > 0)
                        SetPropertyElement(target, child.Name.LocalName.Substring(dot + 1), child);
                    else
                        AddContent(target, Build(child, null));
                }
                return target;
            }
            finally
            {
                _scope.RemoveAt(_scope.Count - 1);
            }
        }

        private void SetAttribute(object target, XAttribute attribute, XElement element)
        {
            if (attribute.IsNamespaceDeclaration)
                return;
            if (attribute.Name.Namespace == X)
            {
                if (attribute.Name.LocalName == "Name")
                {
                    _names[attribute.Value] = target;
                    var named = target as FrameworkElement;
                    if (named != null)
                        named.Name = attribute.Value;
                }
                return;
            }

            string name = attribute.Name.LocalName;
            object value = attribute.Value.StartsWith("{") ? ProvideValue(attribute.Value) : attribute.Value;
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                XNamespace ns = attribute.Name.Namespace == XNamespace.None ? element.GetDefaultNamespace() : attribute.Name.Namespace;
                SetAttached(target, ResolveType(ns + name.Substring(0, dot)), name.Substring(dot + 1), value);
                return;
            }

            EventInfo handlerEvent = target.GetType().GetEvent(name);
            if (handlerEvent != null)
            {
                MethodInfo handler = _component.GetType().GetMethod((string)value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                handlerEvent.AddEventHandler(target, Delegate.CreateDelegate(handlerEvent.EventHandlerType, _component, handler));
                return;
            }
            if (!SetAttached(target, target.GetType(), name, value))
                SetProperty(target, name, value);
        }

        /// <summary>
        /// Sets a dependency property of owner on the target, binding it where the value is a Binding.
        /// </summary>
        private static bool SetAttached(object target, Type owner, string name, object value)
        {
            FieldInfo field = owner.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (field == null)
                return false;
            var dp = (DependencyProperty)field.GetValue(null);
            var binding = value as Binding;
            if (binding != null)
                ((FrameworkElement)target).SetBinding(dp, binding);
            else
                ((DependencyObject)target).SetValue(dp, ValueConverter.Convert(value, dp.PropertyType));
            return true;
        }

        private static PropertyInfo GetProperty(object target, string name)
        {
            PropertyInfo property = target.GetType().GetProperties().FirstOrDefault(p => p.Name == name);
            if (property == null)
                throw new XamlParseException(string.Format("{0} has no property {1}", target.GetType(), name));
            return property;
        }

        private static void SetProperty(object target, string name, object value)
        {
            PropertyInfo property = GetProperty(target, name);
            property.SetValue(target, ValueConverter.Convert(value, property.PropertyType), null);
        }

        private void SetPropertyElement(object target, string name, XElement propertyElement)
        {
            PropertyInfo property = GetProperty(target, name);
            foreach (XElement child in propertyElement.Elements())
            {
                object value = Build(child, null);
                object current = property.GetValue(target, null);
                var dictionary = current as IDictionary;
                if (dictionary != null)
                    dictionary.Add((string)child.Attribute(X + "Key") ?? (string)child.Attribute(X + "Name"), value);
                else if (property.GetSetMethod() != null && property.PropertyType.IsInstanceOfType(value))
                {
                    if (!SetAttached(target, target.GetType(), name, value))
                        property.SetValue(target, value, null);
                }
                else
                    ((IList)current).Add(value);
            }
        }

        private static void AddContent(object target, object child)
        {
            var content = (ContentPropertyAttribute)target.GetType().GetCustomAttributes(typeof(ContentPropertyAttribute), true).FirstOrDefault();
            if (content == null)
                throw new XamlParseException(target.GetType() + " takes no content");
            PropertyInfo property = GetProperty(target, content.Name);
            if (property.GetSetMethod() != null)
                SetProperty(target, content.Name, child);
            else
                ((IList)property.GetValue(target, null)).Add(child);
        }

        private object ProvideValue(string text)
        {
            string inner = text.Substring(1, text.Length - 2).Trim();
            int space = inner.IndexOf(' ');
            string extension = space < 0 ? inner : inner.Substring(0, space);
            string[] arguments = (space < 0 ? string.Empty : inner.Substring(space + 1)).Split(',').Select(a => a.Trim()).Where(a => a.Length > 0).ToArray();
            switch (extension)
            {
                case "Binding":
                    var binding = new Binding();
                    foreach (string argument in arguments)
                    {
                        int equals = argument.IndexOf('=');
                        if (equals < 0)
                            binding.Path = argument;
                        else
                            SetProperty(binding, argument.Substring(0, equals).Trim(), argument.Substring(equals + 1).Trim());
                    }
                    return binding;
                case "StaticResource":
                    return FindResource(arguments[0]);
                case "x:Null":
                    return null;
            }
            // Any markup extension other than Binding, StaticResource and x:Null ends here with an
            // exception, while Silverlight's parser also understands extensions such as
            // TemplateBinding and RelativeSource.
            throw new XamlParseException("Unknown markup extension " + text);
        }

        private object FindResource(string key)
        {
            object value;
            for (int i = _scope.Count - 1; i >= 0; i--)
            {
                var element = _scope[i] as FrameworkElement;
                if (element != null && element.Resources.TryGetValue(key, out value))
                    return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new XamlParseException("No resource " + key);
        }

        internal static Type ResolveType(XName name)
        {
            lock (Types)
            {
                Type type;
                if (!Types.TryGetValue(name, out type))
                {
                    type = FindType(name);
                    if (type == null)
                    {
                        foreach (AssemblyName reference in AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetReferencedAssemblies()).ToList())
                        {
                            try
                            {
                                Assembly.Load(reference);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        type = FindType(name);
                    }
                    if (type == null)
                        throw new XamlParseException("Unknown type " + name);
                    Types[name] = type;
                }
                return type;
            }
        }

        private static Type FindType(XName name)
        {
            string ns = name.NamespaceName;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                IEnumerable<string> clrNamespaces = ns.StartsWith("clr-namespace:")
                    ? new[] { ns.Substring("clr-namespace:".Length).Split(';')[0] }
                    : assembly.GetCustomAttributes(typeof(XmlnsDefinitionAttribute), false).Cast<XmlnsDefinitionAttribute>().Where(d => d.XmlNamespace == ns).Select(d => d.ClrNamespace);
                foreach (string clrNamespace in clrNamespaces)
                {
                    Type type = assembly.GetType(clrNamespace + "." + name.LocalName);
                    if (type != null)
                        return type;
                }
            }
            return null;
        }
    }
}
