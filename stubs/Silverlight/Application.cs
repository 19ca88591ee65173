// Stand-in for the Silverlight runtime's Application: the current application, its resources and root visual, its
// start with the plug-in's init parameters, unhandled exceptions, and the XAML and other resources in its assemblies.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Markup;
using System.Windows.Resources;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
        internal StartupEventArgs(IDictionary<string, string> initParams)
        {
            InitParams = initParams;
        }

        public IDictionary<string, string> InitParams { get; private set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        internal ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; private set; }
        public bool Handled { get; set; }
    }

    public class SilverlightHost
    {
        /// <summary>
        /// Where the plug-in took the application from.
        /// </summary>
        public Uri Source { get; internal set; }
    }

    public class Application
    {
        private UIElement _rootVisual;

        public Application()
        {
            Current = this;
            Resources = new ResourceDictionary();
            Host = new SilverlightHost();
        }

        public static Application Current { get; private set; }

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public ResourceDictionary Resources { get; set; }
        public SilverlightHost Host { get; private set; }

        /// <summary>
        /// Set once; the element and its tree are loaded as it is set.
        /// </summary>
        public UIElement RootVisual
        {
            get { return _rootVisual; }
            set
            {
                if (_rootVisual != null)
                    throw new InvalidOperationException("RootVisual can be set only once.");
                _rootVisual = value;
                var element = value as FrameworkElement;
                if (element != null)
                    element.RaiseLoaded();
            }
        }

        /// <summary>
        /// A resource of an assembly: "/Assembly;component/Path" or, in the application's own assembly, "Path".
        /// </summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            string path = uriResource.OriginalString.TrimStart('/');
            Assembly assembly = Current != null ? Current.GetType().Assembly : Assembly.GetEntryAssembly();
            int component = path.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
            if (component >= 0)
            {
                string assemblyName = path.Substring(0, component);
                assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName) ?? Assembly.Load(assemblyName);
                path = path.Substring(component + ";component/".Length);
            }
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n, path, StringComparison.OrdinalIgnoreCase));
            return name == null ? null : new StreamResourceInfo(assembly.GetManifestResourceStream(name));
        }

        /// <summary>
        /// Builds the component's content, properties and named elements from its XAML page.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            StreamResourceInfo resource = GetResourceStream(resourceLocator);
            if (resource == null)
                throw new ArgumentException("No XAML resource " + resourceLocator.OriginalString);
            using (var reader = new StreamReader(resource.Stream))
                XamlReader.LoadComponent(component, reader.ReadToEnd());
        }

        internal void OnStartup(IDictionary<string, string> initParams)
        {
            EventHandler<StartupEventArgs> handler = Startup;
            if (handler != null)
                Invoke(() => handler(this, new StartupEventArgs(initParams)));
        }

        /// <summary>
        /// Runs a handler as the plug-in does: an exception that escapes it goes to UnhandledException, and is thrown on
        /// only when no handler marks it handled.
        /// </summary>
        internal static void Invoke(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception ex)
            {
                Application application = Current;
                EventHandler<ApplicationUnhandledExceptionEventArgs> unhandled = application != null ? application.UnhandledException : null;
                var args = new ApplicationUnhandledExceptionEventArgs(ex);
                if (unhandled != null)
                    unhandled(application, args);
                if (!args.Handled)
                    throw;
            }
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; private set; }
    }
}
