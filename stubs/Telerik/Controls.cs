// Stand-in for Telerik RadControls for Silverlight: the ribbon, tree view, masked text box and template selector that
// the views use. Nothing is drawn or laid out.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Runtime.CompilerServices;
using System.Windows.Markup;

[assembly: InternalsVisibleTo("Northwind.Tests")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Map")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.GridView")]

namespace Telerik.Windows.Controls
{
    public class RadRibbonBar : ItemsControl
    {
    }

    public class RadRibbonTab : ItemsControl
    {
    }

    public class RadRibbonButton : Button
    {
    }

    public class QuickAccessToolBar : ItemsControl
    {
    }

    public class ApplicationMenu : ItemsControl
    {
    }

    public class DataTemplateSelector
    {
        public virtual DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }
    }

    /// <summary>
    /// A template whose items have items of their own, taken through ItemsSource.
    /// </summary>
    public class HierarchicalDataTemplate : DataTemplate
    {
        public Binding ItemsSource { get; set; }
    }

    public class RadTreeView : ItemsControl
    {
        public DataTemplateSelector ItemTemplateSelector { get; set; }

        internal override DataTemplate SelectTemplate(object item)
        {
            return ItemTemplateSelector != null ? ItemTemplateSelector.SelectTemplate(item, this) : ItemTemplate;
        }

        /// <summary>
        /// An item whose template is hierarchical gets a tree item, with the template's content as its header and the
        /// items that the template's ItemsSource finds on the item under it.
        /// </summary>
        internal override FrameworkElement CreateContainer(object item)
        {
            var template = SelectTemplate(item) as HierarchicalDataTemplate;
            if (template == null)
                return base.CreateContainer(item);
            var container = new RadTreeViewItem(this) { DataContext = item };
            container.Header = (FrameworkElement)template.LoadContent();
            container.AddLogicalChild(container.Header);
            container.SetBinding(ItemsSourceProperty, template.ItemsSource);
            return container;
        }
    }

    public class RadTreeViewItem : ItemsControl
    {
        private readonly RadTreeView _tree;

        internal RadTreeViewItem(RadTreeView tree)
        {
            _tree = tree;
        }

        internal FrameworkElement Header { get; set; }

        internal override FrameworkElement CreateContainer(object item)
        {
            return _tree.CreateContainer(item);
        }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return new[] { Header }.Where(h => h != null).Concat(base.LogicalChildren); }
        }
    }

    public class RadMaskedTextBox : Control
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(RadMaskedTextBox), null);

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The plug-in's input: the user replaces the box's text.
        /// </summary>
        internal void Type(string text)
        {
            Application.Invoke(() => Value = text);
        }
    }
}
