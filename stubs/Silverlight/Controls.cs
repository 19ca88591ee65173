// Stand-in for the Silverlight runtime's and SDK's controls, and the Silverlight Toolkit's BusyIndicator: content and
// panel children as elements of the tree, items controls that build an item per source item, buttons and check boxes
// that run their Command, tool tips, child windows and message boxes. Nothing is drawn or laid out.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows
{
    /// <summary>
    /// Only two values here, while Silverlight's MessageBoxResult also has Cancel, Yes and No.
    /// </summary>
    public enum MessageBoxResult { None, OK }

    public static class MessageBox
    {
        /// <summary>
        /// Writes the text to standard output, where the plug-in showed it in a box.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Controls
{
    public enum Orientation { Vertical, Horizontal }
    public enum TextWrapping { NoWrap, Wrap }
    public enum ScrollBarVisibility { Disabled, Auto, Hidden, Visible }

    public class Control : FrameworkElement
    {
        /// <summary>
        /// These are plain properties here, as are Foreground, TextWrapping, IsReadOnly,
        /// VerticalScrollBarVisibility, Source, IsOpen, Orientation and Title below, while
        /// Silverlight backs each with a dependency property.
        /// </summary>
        public HorizontalAlignment HorizontalContentAlignment { get; set; }
        public VerticalAlignment VerticalContentAlignment { get; set; }
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(ContentControl),
                new PropertyMetadata(null, (d, e) => ((FrameworkElement)d).ReplaceLogicalChild(e.OldValue, e.NewValue)));

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return new[] { Content }.OfType<FrameworkElement>(); }
        }
    }

    public class UserControl : ContentControl
    {
    }

    /// <summary>
    /// Derives from ContentControl here, while Silverlight's ContentPresenter is a FrameworkElement
    /// and not a Control.
    /// </summary>
    public class ContentPresenter : ContentControl
    {
    }

    [ContentProperty("Child")]
    public class Border : FrameworkElement
    {
        private UIElement _child;

        public UIElement Child
        {
            get { return _child; }
            set
            {
                ReplaceLogicalChild(_child, value);
                _child = value;
            }
        }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return new[] { _child }.OfType<FrameworkElement>(); }
        }
    }

    public class UIElementCollection : Collection<UIElement>
    {
        private readonly FrameworkElement _owner;

        internal UIElementCollection(FrameworkElement owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, UIElement item)
        {
            base.InsertItem(index, item);
            _owner.AddLogicalChild(item);
        }

        protected override void RemoveItem(int index)
        {
            UIElement item = this[index];
            base.RemoveItem(index);
            _owner.RemoveLogicalChild(item);
        }

        protected override void ClearItems()
        {
            List<UIElement> items = this.ToList();
            base.ClearItems();
            foreach (UIElement item in items)
                _owner.RemoveLogicalChild(item);
        }
    }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; private set; }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return Children.OfType<FrameworkElement>(); }
        }
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; }
    }

    public class ColumnDefinition
    {
        public GridLength Width { get; set; }
    }

    public class Grid : Panel
    {
        public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), null);
        public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), null);
        public static readonly DependencyProperty RowSpanProperty = DependencyProperty.RegisterAttached("RowSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));
        public static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.RegisterAttached("ColumnSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));

        public Grid()
        {
            RowDefinitions = new Collection<RowDefinition>();
            ColumnDefinitions = new Collection<ColumnDefinition>();
        }

        public Collection<RowDefinition> RowDefinitions { get; private set; }
        public Collection<ColumnDefinition> ColumnDefinitions { get; private set; }
    }

    public class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Brush Foreground { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class TextBox : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool IsReadOnly { get; set; }
        public TextWrapping TextWrapping { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class ToolTip : ContentControl
    {
        /// <summary>
        /// Setting IsOpen does nothing here, while in Silverlight it opens or closes the tool tip.
        /// </summary>
        public bool IsOpen { get; set; }
    }

    public static class ToolTipService
    {
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.RegisterAttached("ToolTip", typeof(object), typeof(ToolTipService), null);

        public static object GetToolTip(DependencyObject element)
        {
            return element.GetValue(ToolTipProperty);
        }

        public static void SetToolTip(DependencyObject element, object value)
        {
            element.SetValue(ToolTipProperty, value);
        }
    }

    public class BusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyIndicator), null);
        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register("BusyContent", typeof(object), typeof(BusyIndicator), null);

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public object BusyContent
        {
            get { return GetValue(BusyContentProperty); }
            set { SetValue(BusyContentProperty, value); }
        }
    }

    /// <summary>
    /// A modal window over the application; shown, it joins the plug-in's popup layer until DialogResult closes it.
    /// </summary>
    public class ChildWindow : ContentControl
    {
        internal static readonly List<ChildWindow> OpenWindows = new List<ChildWindow>();
        private bool? _dialogResult;

        public object Title { get; set; }

        /// <summary>
        /// Setting it closes a shown window by raising Unloaded, while Silverlight's ChildWindow
        /// also raises Closing, which can cancel, and Closed, neither of which this stub has.
        /// </summary>
        public bool? DialogResult
        {
            get { return _dialogResult; }
            set
            {
                _dialogResult = value;
                if (OpenWindows.Remove(this))
                    RaiseUnloaded();
            }
        }

        public void Show()
        {
            OpenWindows.Add(this);
            RaiseLoaded();
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public class ButtonBase : ContentControl
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), null);
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), null);

        public event RoutedEventHandler Click;

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// The plug-in's input: a click raises Click, then runs the Command with its parameter.
        /// </summary>
        internal virtual void OnClick()
        {
            Application.Invoke(() =>
            {
                RoutedEventHandler handler = Click;
                if (handler != null)
                    handler(this, new RoutedEventArgs());
                ICommand command = Command;
                // CanExecute is checked only at the click here, while Silverlight's ButtonBase
                // also listens to CanExecuteChanged and disables the button while the command
                // cannot run.
                if (command != null && command.CanExecute(CommandParameter))
                    command.Execute(CommandParameter);
            });
        }
    }
}

namespace System.Windows.Controls
{
    using System.Windows.Controls.Primitives;

    public class Button : ButtonBase
    {
    }

    public class HyperlinkButton : ButtonBase
    {
    }

    public class CheckBox : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckBox), new PropertyMetadata(false));

        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// A click toggles the box before the command runs.
        /// </summary>
        internal override void OnClick()
        {
            // From null this sets true, while Silverlight's toggle sets false from null and, with
            // IsThreeState, goes from true to null.
            IsChecked = IsChecked != true;
            base.OnClick();
        }
    }

    /// <summary>
    /// The items of an items control: its own, or those of its ItemsSource, which they then follow.
    /// </summary>
    public class ItemCollection : ObservableCollection<object>
    {
        internal void Follow(IEnumerable source)
        {
            Items.Clear();
            if (source != null)
            {
                foreach (object item in source)
                    Items.Add(item);
            }
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl),
                new PropertyMetadata(null, (d, e) => ((ItemsControl)d).OnItemsSourceChanged(e.OldValue as IEnumerable, e.NewValue as IEnumerable)));

        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl),
                new PropertyMetadata(null, (d, e) => ((ItemsControl)d).GenerateContainers()));

        private List<FrameworkElement> _containers = new List<FrameworkElement>();

        public ItemsControl()
        {
            Items = new ItemCollection();
            Items.CollectionChanged += (s, e) => GenerateContainers();
        }

        /// <summary>
        /// Items can be changed here even while ItemsSource is set, and the next change of the
        /// source overwrites them, while Silverlight's ItemCollection throws
        /// InvalidOperationException in that case.
        /// </summary>
        public ItemCollection Items { get; private set; }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return _containers; }
        }

        internal virtual DataTemplate SelectTemplate(object item)
        {
            return ItemTemplate;
        }

        /// <summary>
        /// An element stands for itself; any other item gets its template's content, with the item as DataContext.
        /// </summary>
        internal virtual FrameworkElement CreateContainer(object item)
        {
            var element = item as FrameworkElement;
            if (element != null)
                return element;
            DataTemplate template = SelectTemplate(item);
            FrameworkElement container = template != null ? (FrameworkElement)template.LoadContent() : new ContentPresenter { Content = item };
            container.DataContext = item;
            return container;
        }

        internal virtual void OnItemsSourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            var oldNotifying = oldSource as INotifyCollectionChanged;
            if (oldNotifying != null)
                oldNotifying.CollectionChanged -= SourceCollectionChanged;
            var newNotifying = newSource as INotifyCollectionChanged;
            if (newNotifying != null)
                newNotifying.CollectionChanged += SourceCollectionChanged;
            Items.Follow(newSource);
        }

        private void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Items.Follow(ItemsSource);
        }

        /// <summary>
        /// Every change rebuilds all containers, so template content is made anew for every item,
        /// while Silverlight keeps the containers of items that did not change.
        /// </summary>
        private void GenerateContainers()
        {
            foreach (FrameworkElement container in _containers)
                RemoveLogicalChild(container);
            _containers = Items.Select(CreateContainer).ToList();
            foreach (FrameworkElement container in _containers)
                AddLogicalChild(container);
        }
    }
}
