/*
 * Code-behind for the order map: it composes its view model through MEF, listens on the default
 * Messenger for CustomerMapOrdersChangedEvent, and shows a grid tooltip listing every marker that
 * shares the hovered marker's coordinates. When a map message arrives, SetOrderMapCenter fits the
 * map to the supplied rectangle and falls back to the default zoom when that rectangle is tiny.
 * Hover handling keeps one active tooltip element in _activeToolTipElement, so opening a tooltip
 * on a new marker closes the previous one. Cleanup releases both the view model and the messenger
 * registration.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Northwind.Common;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.Map;

namespace Northwind.Modules.Orders
{
    public partial class MapOrderView : UserControl, ICleanup
    {
        /// <summary>
        /// Grid built fresh by each ShowTooltip call; the DataLoading handler reads this field to
        /// unsubscribe itself.
        /// </summary>
        private RadGridView _grdView;

        /// <summary>
        /// Element whose tooltip is currently open; ShowTooltip closes it before opening another,
        /// and MouseLeave resets it to null.
        /// </summary>
        private FrameworkElement _activeToolTipElement = null;

        public MapOrderView()
        {
            InitializeComponent();
            
            // In the designer no composition runs, so ViewModel stays unset and DataContext keeps
            // whatever the XAML gives it.
            if (!ViewModelBase.IsInDesignModeStatic)
            {
                CompositionInitializer.SatisfyImports(this);
            }

            // Registered even in design mode; the registration lasts until Cleanup unregisters
            // this view.
            Messenger.Default.Register<CustomerMapOrdersChangedEvent>(this, SetOrderMapCenter);
        }

        /// <summary>
        /// MEF fills this import during SatisfyImports, and the setter makes the composed
        /// MapOrderViewModel the DataContext for all XAML bindings.
        /// </summary>
        [Import(typeof (MapOrderViewModel))]
        public MapOrderViewModel ViewModel
        {
            get { return DataContext as MapOrderViewModel; }
            set { DataContext = value; }
        }

        #region ICleanup Members

        /// <summary>
        /// Forwards cleanup to whatever DataContext holds, which must implement ICleanup, then
        /// drops every Messenger registration for this view.
        /// </summary>
        public void Cleanup()
        {
            ((ICleanup)DataContext).Cleanup();
            
            Messenger.Default.Unregister(this);
        }

        #endregion


        private void Marker_MouseEnter(object sender, MouseEventArgs e)
        {
            var marker = sender as Marker;
            
            // Closes any tooltip already on this marker before its content is rebuilt.
            HideTooltip(marker);

            if (marker != null)
            {
                var location = MapLayer.GetLocation(marker);
                var list = new List<MarkerModel>();

                if (!location.IsEmpty)
                {
                    // Collects every MarkerModel in the layer with exactly the same latitude and
                    // longitude, so orders stacked at one spot show together; e.g. three orders at
                    // one customer location give a three-row grid.
                    foreach (object obj in OrderLayer.Items)
                    {
                        var markerModel = obj as MarkerModel;
                        if (markerModel != null)
                        {
                            if (markerModel.Location.Latitude == location.Latitude &&
                                markerModel.Location.Longitude == location.Longitude)
                            {
                                list.Add(markerModel);
                                
                            }
                        }
                        
                    }


                    // No match means no tooltip is opened.
                    if (list.Count > 0)
                    {
                        ShowTooltip(marker, list);
                    }
                 
                    
                }

                
            }
        }

        private void Marker_MouseLeave(object sender, MouseEventArgs e)
        {
            var marker = sender as Marker;

            if (marker != null)
            {
                HideTooltip(marker);
                _activeToolTipElement = null;
            }
        }

        private void radMap1_CenterChanged(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Sets the view to BestView, then measures the great-circle distance between its southwest
        /// and northeast corners with the spherical law of cosines, dividing degrees by 57.2958
        /// (degrees per radian) and scaling by the earth radius in the map's distance unit.
        /// </summary>
        public void SetOrderMapCenter(CustomerMapOrdersChangedEvent evt)
        {
            double earthRadius = 0;
            if (radMap1.DistanceUnit == DistanceUnit.Kilometer)
            {
                earthRadius = 6371;
            }
            else
            {
                earthRadius = 3958.75;
            }

            radMap1.SetView(evt.BestView);

            //make sure the map is not too zoomed in
            double distance = earthRadius * System.Math.Acos(System.Math.Sin(evt.BestView.Southwest.Latitude/57.2958)*
                                                             System.Math.Sin(evt.BestView.Northeast.Latitude/57.2958) +
                                                             System.Math.Cos(evt.BestView.Southwest.Latitude/57.2958)*
                                                             System.Math.Cos(evt.BestView.Northeast.Latitude/57.2958)*
                                                             System.Math.Cos(evt.BestView.Northeast.Longitude/57.2958 -
                                                                 evt.BestView.Southwest.Longitude/57.2958));

            // A diagonal under half a unit means the fitted view is too close; e.g. corners 0.3 km
            // apart in kilometre mode give 0.3 < 0.5, so DefaultZoomLevel replaces the fitted
            // zoom.
            if (distance < 0.5)
                radMap1.ZoomLevel = evt.DefaultZoomLevel;
        }

        private void ShowTooltip(FrameworkElement element, List<MarkerModel> tooltipContent)
        {
            if (_activeToolTipElement != null)
            {
                HideTooltip(_activeToolTipElement);
            }

            _activeToolTipElement = element;
            if (tooltipContent != null && tooltipContent.Count > 0)
            {
                // A new grid per hover; its columns come from its first DataLoading event rather
                // than being generated from MarkerModel.
                _grdView = new RadGridView();

                
                _grdView.DataLoading += _grdView_DataLoading;
                _grdView.AutoGenerateColumns = false;
                _grdView.ShowGroupPanel = false;

                _grdView.ItemTemplate = (DataTemplate)Resources["ToolTipMarkersTemplate"];

                _grdView.ItemsSource = tooltipContent;

                // Reuses the ToolTip attached to the element, or attaches a new one on the first
                // hover.
                var toolTip =
                    ToolTipService.GetToolTip(element) as ToolTip;

                if (toolTip == null)
                {
                    toolTip = new ToolTip();
                    ToolTipService.SetToolTip(element, toolTip);
                }

                if (toolTip != null)
                {
                    toolTip.Content = _grdView;
                    toolTip.IsOpen = true;
                }
            }

            else
            {
                // Null or empty content closes the element's tooltip instead of opening an empty
                // grid.
                HideTooltip(element);
            }
        }

        /// <summary>
        /// Adds Index, Latitude and Longitude columns bound to MarkerModel paths, then unsubscribes
        /// so later data loads on the same grid do not add the columns again.
        /// </summary>
        void _grdView_DataLoading(object sender, GridViewDataLoadingEventArgs e)
        {
            var dc = (GridViewDataControl)sender;

            var c = new GridViewDataColumn();
            c.Header = "Index";
            c.DataMemberBinding = new Binding("Index");
            dc.Columns.Add(c);

            c = new GridViewDataColumn();
            c.Header = "Latitude";
            c.DataMemberBinding = new Binding("Location.Latitude");
            dc.Columns.Add(c);

            c = new GridViewDataColumn();
            c.Header = "Longitude";
            c.DataMemberBinding = new Binding("Location.Longitude");
            dc.Columns.Add(c);

            _grdView.DataLoading -= _grdView_DataLoading;
        }

        private void HideTooltip(FrameworkElement element)
        {
            var toolTip =
                ToolTipService.GetToolTip(element) as ToolTip;
            if (toolTip != null)
            {
                // Clearing Content detaches the grid so the next ShowTooltip can assign a new one.
                toolTip.Content = null;
                toolTip.IsOpen = false;
            }
        }

        private void Marker_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void Marker_MouseEnter_1(object sender, MouseEventArgs e)
        {
        }
    }
}
