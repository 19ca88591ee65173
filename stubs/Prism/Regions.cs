// Stand-in for Prism 4's regions: regions declared in XAML with RegionManager.RegionName are made, once their element
// is in the tree under the shell, by the adapter mapped to the element's type, and registered with the region manager
// found up the tree. A region holds views, of which the active ones are shown.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionBehaviorFactory
    {
    }

    [Export(typeof(IRegionBehaviorFactory))]
    public class RegionBehaviorFactory : IRegionBehaviorFactory
    {
    }

    public interface IRegion
    {
        string Name { get; set; }
        IRegionManager RegionManager { get; set; }
        ReadOnlyObservableCollection<object> Views { get; }
        ReadOnlyObservableCollection<object> ActiveViews { get; }
        IRegionManager Add(object view);
        IRegionManager Add(object view, string viewName);
        void Remove(object view);
        void Activate(object view);
        void Deactivate(object view);
        object GetView(string viewName);
    }

    public class Region : IRegion
    {
        private readonly ObservableCollection<object> _views = new ObservableCollection<object>();
        private readonly ObservableCollection<object> _activeViews = new ObservableCollection<object>();
        private readonly Dictionary<string, object> _namedViews = new Dictionary<string, object>();

        public Region()
        {
            Views = new ReadOnlyObservableCollection<object>(_views);
            ActiveViews = new ReadOnlyObservableCollection<object>(_activeViews);
        }

        public string Name { get; set; }
        public IRegionManager RegionManager { get; set; }
        public ReadOnlyObservableCollection<object> Views { get; private set; }
        public ReadOnlyObservableCollection<object> ActiveViews { get; private set; }

        public IRegionManager Add(object view)
        {
            return Add(view, null);
        }

        public IRegionManager Add(object view, string viewName)
        {
            if (viewName != null)
            {
                if (_namedViews.ContainsKey(viewName))
                    throw new InvalidOperationException(string.Format("Region {0} already holds a view named {1}.", Name, viewName));
                _namedViews[viewName] = view;
            }
            _views.Add(view);
            return RegionManager;
        }

        public void Remove(object view)
        {
            if (!_views.Contains(view))
                throw new ArgumentException("The view is not in region " + Name);
            foreach (string name in _namedViews.Where(n => n.Value == view).Select(n => n.Key).ToList())
                _namedViews.Remove(name);
            _activeViews.Remove(view);
            _views.Remove(view);
        }

        public virtual void Activate(object view)
        {
            if (!_views.Contains(view))
                throw new ArgumentException("The view is not in region " + Name);
            if (!_activeViews.Contains(view))
                _activeViews.Add(view);
        }

        /// <summary>
        /// A view that is not in the region is ignored here, while Prism's Region.Deactivate throws
        /// ArgumentException for it, as Activate does.
        /// </summary>
        public void Deactivate(object view)
        {
            _activeViews.Remove(view);
        }

        public object GetView(string viewName)
        {
            object view;
            return _namedViews.TryGetValue(viewName, out view) ? view : null;
        }
    }

    /// <summary>
    /// A region with at most one active view: activating a view deactivates the other.
    /// </summary>
    public class SingleActiveRegion : Region
    {
        public override void Activate(object view)
        {
            foreach (object active in ActiveViews.Where(v => v != view).ToList())
                Deactivate(active);
            base.Activate(view);
        }
    }

    public interface IRegionCollection
    {
        IRegion this[string regionName] { get; }
        void Add(IRegion region);
        bool ContainsRegionWithName(string regionName);
    }

    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
    }

    [Export(typeof(IRegionManager))]
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static readonly DependencyProperty RegionManagerProperty =
            DependencyProperty.RegisterAttached("RegionManager", typeof(IRegionManager), typeof(RegionManager), null);

        private static readonly List<FrameworkElement> _pendingRegions = new List<FrameworkElement>();

        public RegionManager()
        {
            Regions = new RegionCollection(this);
        }

        public IRegionCollection Regions { get; private set; }

        /// <summary>
        /// The adapters for the control types that regions stand on, as the bootstrapper configured them.
        /// </summary>
        [Import]
        internal RegionAdapterMappings Mappings { get; set; }

        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            target.SetValue(RegionManagerProperty, value);
        }

        /// <summary>
        /// Makes the regions whose elements have reached a region manager.
        /// </summary>
        public static void UpdateRegions()
        {
            foreach (FrameworkElement element in _pendingRegions.ToList())
                CreateRegion(element);
        }

        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (FrameworkElement)d;
            _pendingRegions.Add(element);
            element.Loaded += (s, args) => CreateRegion(element);
        }

        private static void CreateRegion(FrameworkElement element)
        {
            if (!_pendingRegions.Contains(element))
                return;
            var manager = (RegionManager)Enumerate(element).Select(e => e.GetValue(RegionManagerProperty)).FirstOrDefault(m => m != null);
            if (manager == null)
                return;
            _pendingRegions.Remove(element);
            var name = (string)element.GetValue(RegionNameProperty);
            IRegion region = manager.Mappings.GetMapping(element.GetType()).Initialize(element, name);
            region.RegionManager = manager;
            if (!manager.Regions.ContainsRegionWithName(name))
                manager.Regions.Add(region);
        }

        private static IEnumerable<FrameworkElement> Enumerate(FrameworkElement element)
        {
            for (; element != null; element = element.Parent)
                yield return element;
        }

        private class RegionCollection : IRegionCollection
        {
            private readonly RegionManager _manager;
            private readonly Dictionary<string, IRegion> _regions = new Dictionary<string, IRegion>();

            internal RegionCollection(RegionManager manager)
            {
                _manager = manager;
            }

            public IRegion this[string regionName]
            {
                get
                {
                    IRegion region;
                    if (!_regions.TryGetValue(regionName, out region))
                        throw new KeyNotFoundException(string.Format("The region manager does not contain the {0} region.", regionName));
                    return region;
                }
            }

            public void Add(IRegion region)
            {
                if (_regions.ContainsKey(region.Name))
                    throw new ArgumentException(string.Format("Region with the given name is already registered: {0}", region.Name));
                _regions.Add(region.Name, region);
                region.RegionManager = _manager;
            }

            public bool ContainsRegionWithName(string regionName)
            {
                return _regions.ContainsKey(regionName);
            }
        }
    }

    public interface IRegionAdapter
    {
        IRegion Initialize(object regionTarget, string regionName);
    }

    public abstract class RegionAdapterBase<T> : IRegionAdapter where T : class
    {
        /// <summary>
        /// The factory is ignored here, while Prism's RegionAdapterBase keeps it and uses it in
        /// Initialize to attach the region's default behaviors after Adapt.
        /// </summary>
        protected RegionAdapterBase(IRegionBehaviorFactory regionBehaviorFactory)
        {
        }

        public IRegion Initialize(object regionTarget, string regionName)
        {
            IRegion region = CreateRegion();
            region.Name = regionName;
            Adapt(region, (T)regionTarget);
            return region;
        }

        protected abstract void Adapt(IRegion region, T regionTarget);

        protected abstract IRegion CreateRegion();
    }

    /// <summary>
    /// Shows the region's active view as the control's content; a view added to a region with none active is activated.
    /// </summary>
    [Export]
    public class ContentControlRegionAdapter : RegionAdapterBase<ContentControl>
    {
        [ImportingConstructor]
        public ContentControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory) : base(regionBehaviorFactory)
        {
        }

        /// <summary>
        /// The control's existing Content is replaced here without a check, while Prism's adapter
        /// throws when the ContentControl already has Content or a bound Content.
        /// </summary>
        protected override void Adapt(IRegion region, ContentControl regionTarget)
        {
            ((System.Collections.Specialized.INotifyCollectionChanged)region.ActiveViews).CollectionChanged +=
                (s, e) => regionTarget.Content = region.ActiveViews.FirstOrDefault();
            ((System.Collections.Specialized.INotifyCollectionChanged)region.Views).CollectionChanged += (s, e) =>
            {
                // Any change of Views, a removal included, activates the first view when none is
                // active, while Prism's adapter does this only on an add and activates the view
                // just added.
                if (!region.ActiveViews.Any() && region.Views.Any())
                    region.Activate(region.Views.First());
            };
        }

        protected override IRegion CreateRegion()
        {
            return new SingleActiveRegion();
        }
    }

    /// <summary>
    /// Shows every view of the region as an item of the control.
    /// </summary>
    [Export]
    public class ItemsControlRegionAdapter : RegionAdapterBase<ItemsControl>
    {
        [ImportingConstructor]
        public ItemsControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory) : base(regionBehaviorFactory)
        {
        }

        /// <summary>
        /// ItemsSource is simply replaced here, while Prism's adapter throws when ItemsSource is
        /// already set and moves items already in the control into the region.
        /// </summary>
        protected override void Adapt(IRegion region, ItemsControl regionTarget)
        {
            regionTarget.ItemsSource = region.Views;
        }

        /// <summary>
        /// Prism's ItemsControlRegionAdapter makes an AllActiveRegion, whose views are all active
        /// and whose Deactivate throws, while this plain Region keeps ActiveViews empty until views
        /// are activated.
        /// </summary>
        protected override IRegion CreateRegion()
        {
            return new Region();
        }
    }

    /// <summary>
    /// Prism's adapter for tab controls; only its type is named here, as the owner of an attached property.
    /// </summary>
    public class TabControlRegionAdapter
    {
    }

    [Export]
    public class RegionAdapterMappings
    {
        private readonly Dictionary<Type, IRegionAdapter> _mappings = new Dictionary<Type, IRegionAdapter>();

        public void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            _mappings.Add(controlType, adapter);
        }

        /// <summary>
        /// The adapter of the type itself, else of its nearest base type.
        /// </summary>
        public IRegionAdapter GetMapping(Type controlType)
        {
            for (Type type = controlType; type != null; type = type.BaseType)
            {
                IRegionAdapter adapter;
                if (_mappings.TryGetValue(type, out adapter))
                    return adapter;
            }
            throw new KeyNotFoundException("No region adapter is mapped to " + controlType);
        }
    }
}
