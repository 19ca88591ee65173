// Stand-in for the Silverlight runtime: dependency properties, plain and attached, with default values and change
// callbacks.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telerik")]
[assembly: InternalsVisibleTo("Prism")]
[assembly: InternalsVisibleTo("Northwind.Tests")]

namespace System.Windows
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback = null)
        {
            DefaultValue = defaultValue;
            PropertyChangedCallback = propertyChangedCallback;
        }

        public object DefaultValue { get; private set; }
        public PropertyChangedCallback PropertyChangedCallback { get; private set; }
    }

    public class DependencyPropertyChangedEventArgs : EventArgs
    {
        internal DependencyPropertyChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public class DependencyProperty
    {
        private DependencyProperty(string name, Type propertyType, PropertyMetadata metadata)
        {
            Name = name;
            PropertyType = propertyType;
            object defaultValue = metadata != null ? metadata.DefaultValue : null;
            if (defaultValue == null && propertyType.IsValueType)
                defaultValue = Activator.CreateInstance(propertyType);
            DefaultValue = defaultValue;
            ChangedCallback = metadata != null ? metadata.PropertyChangedCallback : null;
        }

        internal string Name { get; private set; }
        internal Type PropertyType { get; private set; }
        internal object DefaultValue { get; private set; }
        internal PropertyChangedCallback ChangedCallback { get; private set; }

        /// <summary>
        /// Set on DataContext only: an element without its own value takes its parent's.
        /// </summary>
        internal bool Inherits { get; set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            // ownerType is not kept, so the same name registered twice gives two unrelated
            // properties; Silverlight ties each property to its owner type.
            return new DependencyProperty(name, propertyType, typeMetadata);
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return new DependencyProperty(name, propertyType, defaultMetadata);
        }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            object value;
            if (_values.TryGetValue(dp, out value))
                return value;
            var element = this as FrameworkElement;
            if (dp.Inherits && element != null && element.Parent != null)
                return element.Parent.GetValue(dp);
            return dp.DefaultValue;
        }

        /// <summary>
        /// A value of the wrong type is stored as it is, where Silverlight throws. A one-way
        /// binding on the property also stays in place and overwrites the value at its next
        /// refresh, where Silverlight's SetValue replaces such a binding.
        /// </summary>
        public void SetValue(DependencyProperty dp, object value)
        {
            SetValueCore(dp, value);
            var element = this as FrameworkElement;
            if (element != null)
                element.UpdateBindingSource(dp, value);
        }

        internal bool HasLocalValue(DependencyProperty dp)
        {
            return _values.ContainsKey(dp);
        }

        /// <summary>
        /// Sets a value without writing it back to a two-way binding's source: the binding itself calls this.
        /// </summary>
        internal void SetValueCore(DependencyProperty dp, object value)
        {
            object oldValue = GetValue(dp);
            _values[dp] = value;
            Changed(dp, oldValue, value);
        }

        private void Changed(DependencyProperty dp, object oldValue, object newValue)
        {
            if (Equals(oldValue, newValue))
                return;
            if (dp.ChangedCallback != null)
                dp.ChangedCallback(this, new DependencyPropertyChangedEventArgs(oldValue, newValue));
        }
    }
}
