using System;
using System.ComponentModel.Composition;
using System.Windows;
using Microsoft.Practices.Prism.Regions;
using Telerik.Windows.Controls;

namespace Northwind.Common {
    /// <summary>
    /// A MEF exported region adapter for a QuickAccessToolBar.
    /// </summary>
    [Export]
    public class QATBRegionAdapter : RegionAdapterBase<QuickAccessToolBar> {
        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.RegisterAttached(
                "ItemContainerStyle",
                typeof(Style),
                typeof(TabControlRegionAdapter),
                null);

        /// <summary>
        /// Holds the most recently adapted toolbar. Adapting another toolbar replaces it.
        /// </summary>
        private QuickAccessToolBar _instance;
        private IRegionManager _regionManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="QATBRegionAdapter"/> class.
        /// </summary>
        /// <param name="regionBehaviorFactory">The factory used to create the region behaviors to attach to the created regions.</param>
        /// <param name="regionManager">The region manager the adapted regions are registered with.</param>
        [ImportingConstructor]
        public QATBRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory, IRegionManager regionManager)
            : base(regionBehaviorFactory) {
            this._regionManager = regionManager;
        }

        public static Style GetItemContainerStyle(DependencyObject target) {
            if (target == null) {
                throw new ArgumentNullException("target");
            }

            return (Style) target.GetValue(ItemContainerStyleProperty);
        }

        public static void SetItemContainerStyle(DependencyObject target, Style value) {
            if (target == null) {
                throw new ArgumentNullException("target");
            }

            target.SetValue(ItemContainerStyleProperty, value);
        }

        /// <summary>
        /// Existing toolbar items are moved into the region before ItemsSource is bound to
        /// region.Views. After that, the region decides what the toolbar shows.
        /// </summary>
        protected override void Adapt(IRegion region, QuickAccessToolBar regionTarget) {
            this._instance = regionTarget;
           
            if (region == null) {
                throw new ArgumentNullException("region");
            }

            if (regionTarget == null) {
                throw new ArgumentNullException("regionTarget");
            }

            if (regionTarget.ItemsSource != null) {
                throw new InvalidOperationException("ItemsSource on QATB passed to QATBRegionAdapter is null.");
            }

            // Move any child views in the QATB to the region
            if (regionTarget.Items.Count > 0) {
                foreach (object childView in regionTarget.Items) {
                    region.Add(childView);
                }

                // Cleared after the copy so the items are not shown twice once ItemsSource is set.
                regionTarget.Items.Clear();
            }

            regionTarget.ItemsSource = region.Views;

            // Checks by name first, so adapting a region that is already registered does not add
            // it a second time.
            if (!this._regionManager.Regions.ContainsRegionWithName(region.Name)) {
                this._regionManager.Regions.Add(region);
            }
        }

        protected override IRegion CreateRegion()
        {
            return new Microsoft.Practices.Prism.Regions.Region();
        }

    }
}
