// Stand-in for the Silverlight runtime: the element tree with Parent, Loaded and Unloaded as an element joins or
// leaves the tree under Application.RootVisual, DataContext inherited down the tree, bindings and name scopes.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    /// <summary>
    /// RoutedEventArgs is empty here; Silverlight's RoutedEventArgs carries OriginalSource.
    /// </summary>
    public class RoutedEventArgs : EventArgs
    {
    }

    public enum Visibility { Visible, Collapsed }
    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom) : this()
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public enum GridUnitType { Auto, Pixel, Star }

    public struct GridLength
    {
        public GridLength(double value, GridUnitType type) : this()
        {
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; private set; }
        public GridUnitType GridUnitType { get; private set; }
    }

    /// <summary>
    /// Style is empty here: it has no setters or target type, and nothing applies it. In
    /// Silverlight a Style sets property values on the elements it is given to.
    /// </summary>
    public class Style
    {
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    /// <summary>
    /// Builds its content anew, from its XAML, each time it is asked.
    /// </summary>
    public class DataTemplate : DependencyObject
    {
        internal Func<DependencyObject> Factory { get; set; }

        public DependencyObject LoadContent()
        {
            return Factory();
        }
    }

    public class UIElement : DependencyObject
    {
        public static readonly DependencyProperty VisibilityProperty =
            DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), null);

        public Visibility Visibility
        {
            get { return (Visibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }

        public event MouseEventHandler MouseEnter;
        public event MouseEventHandler MouseLeave;

        /// <summary>
        /// The plug-in's input: the mouse moves onto the element, or off it.
        /// </summary>
        internal void Hover(bool entering)
        {
            MouseEventHandler handler = entering ? MouseEnter : MouseLeave;
            if (handler != null)
                Application.Invoke(() => handler(this, new MouseEventArgs()));
        }
    }

    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement),
                new PropertyMetadata(null, (d, e) => ((FrameworkElement)d).OnDataContextChanged()));

        private readonly Dictionary<DependencyProperty, BindingExpression> _bindings = new Dictionary<DependencyProperty, BindingExpression>();

        static FrameworkElement()
        {
            DataContextProperty.Inherits = true;
        }

        public FrameworkElement()
        {
            Resources = new ResourceDictionary();
        }

        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;

        public FrameworkElement Parent { get; private set; }
        public string Name { get; set; }
        public ResourceDictionary Resources { get; set; }
        /// <summary>
        /// Width and Height are plain properties here; they start at 0 and cannot take a binding.
        /// In Silverlight they are dependency properties that start at NaN, which means the element
        /// is sized by its content.
        /// </summary>
        public double Width { get; set; }
        public double Height { get; set; }
        public Thickness Margin { get; set; }
        /// <summary>
        /// HorizontalAlignment and VerticalAlignment start at Left and Top, the first values of
        /// their enums, where Silverlight's FrameworkElement starts both at Stretch.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }

        public object DataContext
        {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }

        internal bool IsLoaded { get; private set; }

        /// <summary>
        /// The names that the XAML this element was built from gave its elements.
        /// </summary>
        internal Dictionary<string, object> NameScope { get; set; }

        internal virtual IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return Enumerable.Empty<FrameworkElement>(); }
        }

        public object FindName(string name)
        {
            for (FrameworkElement element = this; element != null; element = element.Parent)
            {
                object found;
                if (element.NameScope != null && element.NameScope.TryGetValue(name, out found))
                    return found;
            }
            return null;
        }

        /// <summary>
        /// SetBinding is internal and returns nothing here; Silverlight's SetBinding is public and
        /// returns the binding's expression.
        /// </summary>
        internal void SetBinding(DependencyProperty dp, Binding binding)
        {
            var expression = new BindingExpression(this, dp, binding);
            _bindings[dp] = expression;
            expression.Refresh();
        }

        internal void UpdateBindingSource(DependencyProperty dp, object value)
        {
            BindingExpression expression;
            if (_bindings.TryGetValue(dp, out expression))
                expression.UpdateSource(value);
        }

        /// <summary>
        /// Bindings follow the new DataContext, down to every child that has none of its own.
        /// </summary>
        internal void OnDataContextChanged()
        {
            foreach (BindingExpression expression in _bindings.Values.ToList())
                expression.Refresh();
            foreach (FrameworkElement child in LogicalChildren.ToList())
            {
                if (!child.HasLocalValue(DataContextProperty))
                    child.OnDataContextChanged();
            }
        }

        internal void ReplaceLogicalChild(object oldChild, object newChild)
        {
            RemoveLogicalChild(oldChild);
            AddLogicalChild(newChild);
        }

        internal void AddLogicalChild(object child)
        {
            var element = child as FrameworkElement;
            if (element == null)
                return;
            element.Parent = this;
            element.OnDataContextChanged();
            if (IsLoaded)
                element.RaiseLoaded();
        }

        internal void RemoveLogicalChild(object child)
        {
            var element = child as FrameworkElement;
            if (element == null || element.Parent != this)
                return;
            element.Parent = null;
            element.OnDataContextChanged();
            if (element.IsLoaded)
                element.RaiseUnloaded();
        }

        internal void RaiseLoaded()
        {
            if (IsLoaded)
                return;
            IsLoaded = true;
            RoutedEventHandler handler = Loaded;
            if (handler != null)
                handler(this, new RoutedEventArgs());
            foreach (FrameworkElement child in LogicalChildren.ToList())
                child.RaiseLoaded();
        }

        internal void RaiseUnloaded()
        {
            if (!IsLoaded)
                return;
            IsLoaded = false;
            RoutedEventHandler handler = Unloaded;
            if (handler != null)
                handler(this, new RoutedEventArgs());
            foreach (FrameworkElement child in LogicalChildren.ToList())
                child.RaiseUnloaded();
        }
    }
}

namespace System.Windows.Input
{
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public class MouseEventArgs : RoutedEventArgs
    {
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
    }
}
