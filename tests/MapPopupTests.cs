/*
 * Exercises the order map popup: opening it from the orders screen or from the toolbar, the tree
 * of orders inside it, the markers drawn when orders are checked, the marker tooltip, and closing
 * the popup. The constructor gives each test its own app with customers already loaded. OpenMap
 * loads orders and opens the popup; after that, CheckOrder ticks tree items and Markers reads what
 * each InformationLayer draws. Most assertions are therefore made on the Telerik controls as well
 * as on the view model.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using Northwind.Common;
using Northwind.Modules.Orders;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Xunit;

namespace Northwind.Tests
{
    public class MapPopupTests
    {
        private readonly RunningApp _app;
        private readonly OrderView _orderView;

        public MapPopupTests()
        {
            _app = RunningApp.Start();
            _orderView = _app.Find<OrderView>();
            // Waiting for customers ensures that the checkbox tree OpenMap clicks is already
            // filled.
            _app.RunUntil(() => _orderView.ViewModel.Customers.Count > 0);
        }

        private IRegion Popup
        {
            // This is the named Prism region that hosts the popup views.
            get { return _app.RegionManager.Regions["PopupMainRegion"]; }
        }

        /// <summary>
        /// Checks every customer box except All and CHOPS, refreshes, and waits until orders
        /// arrive. It then clicks the map link and returns the one view made active in the popup
        /// region; Single fails if there are none or several.
        /// </summary>
        private MapOrderView OpenMap()
        {
            foreach (CheckBox box in RunningApp.Descendants(_orderView).OfType<CheckBox>().Where(c => (string)c.Content != "All" && (string)c.Content != "CHOPS"))
                box.OnClick();
            ((Button)_orderView.FindName("BtnRefreshOrders")).OnClick();
            _app.RunUntil(() => _orderView.ViewModel.Orders.Count > 0);
            ((HyperlinkButton)_orderView.FindName("HBtnMapOrders")).OnClick();
            return (MapOrderView)Popup.ActiveViews.Single();
        }

        /// <summary>
        /// Finds the tree item whose order has this ship name and index, then clicks the CheckBox
        /// in its header. Single demands exactly one match, so the ship name and index together
        /// must identify one item.
        /// </summary>
        private static void CheckOrder(MapOrderView map, string shipName, int index)
        {
            RunningApp.Descendants(map).OfType<RadTreeViewItem>()
                .Single(i => ((OrderModel)i.DataContext).ShipName.DataValue == shipName && ((OrderModel)i.DataContext).Index == index)
                .Header.LogicalChildren.OfType<CheckBox>().Single().OnClick();
        }

        private static Marker[] Markers(MapOrderView map, string layer)
        {
            // Collects the Marker elements drawn beneath the named InformationLayer of the map.
            return RunningApp.Descendants((InformationLayer)map.FindName(layer)).OfType<Marker>().ToArray();
        }

        [Fact]
        public void MapOrdersShowsMapAllOrdersThenTheOrdersWithCoordinatesAndTheirLines()
        {
            MapOrderView map = OpenMap();

            // The popup region is the PopupMainRegion content control in the root shell template,
            // so that control's Content is the map view itself.
            Assert.Same(map, ((ContentControl)_app.Find<RootShellTemplate>().FindName("PopupMainRegion")).Content);
            RadTreeViewItem[] items = ((RadTreeView)map.FindName("RTVOrders")).LogicalChildren.Cast<RadTreeViewItem>().ToArray();
            // The first tree item is a Map All Orders entry, not a real order.
            Assert.Equal("Map All Orders", ((OrderModel)items[0].DataContext).ShipName.DataValue);
            // Only orders with a latitude are listed: four here, in the same order as the orders
            // view holds them, and numbered 1 to 4.
            var withCoordinates = _orderView.ViewModel.Orders.Where(o => o.Lat.DataValue != null).ToList();
            Assert.Equal(4, withCoordinates.Count);
            Assert.Equal(withCoordinates, items.Skip(1).Select(i => (OrderModel)i.DataContext));
            Assert.Equal(new[] { 1, 2, 3, 4 }, items.Skip(1).Select(i => ((OrderModel)i.DataContext).Index));
            foreach (RadTreeViewItem item in items.Skip(1))
                Assert.Equal(((OrderModel)item.DataContext).OrderDetails, item.Items.Cast<OrderDetailModel>());
        }

        [Fact]
        public void MapOrdersWithNoOrdersSaysSoAndOpensNoPopup()
        {
            // With no orders loaded, the link only writes this message and adds nothing to the
            // popup region.
            string output = RunningApp.ConsoleOutputOf(() => ((HyperlinkButton)_orderView.FindName("HBtnMapOrders")).OnClick());

            Assert.Equal("ShowMapOrderView must contain orders.", output);
            Assert.Empty(Popup.Views);
        }

        [Fact]
        public void CheckedOrdersArePlottedWithOneMultiMarkerWhereTheyShareASpot()
        {
            MapOrderView map = OpenMap();
            var radMap = (RadMap)map.FindName("radMap1");
            // The zoom is set to 3 first, so the jump to 7 after checking one order shows a real
            // change.
            radMap.ZoomLevel = 3;

            CheckOrder(map, "Alfreds Futterkiste", 1);
            Assert.Equal(new[] { 1 }, Markers(map, "OrderLayer").Select(m => ((MarkerModel)m.DataContext).Index));
            // A single checked order centres the map on its own coordinates and zooms to 7. The
            // view model's ZoomLevel follows the control.
            Assert.Equal(new Location(52.52f, 13.405f), radMap.Center);
            Assert.Equal(7, radMap.ZoomLevel);
            Assert.Equal(7, map.ViewModel.ZoomLevel);

            CheckOrder(map, "Alfred's Futterkiste", 2);
            // The second order shares the first one's spot. Both still get a plain marker, and
            // OrderLayerMulti gets one marker whose LayoutRoot holds a MultiPointMarker.
            Assert.Equal(2, Markers(map, "OrderLayer").Length);
            Marker multi = Assert.Single(Markers(map, "OrderLayerMulti"));
            Assert.IsType<MultiPointMarker>(((Grid)multi.FindName("LayoutRoot")).Children.Single());

            CheckOrder(map, "Map All Orders", 0);
            // Checking Map All Orders selects all four orders.
            Assert.All(map.ViewModel.Orders, o => Assert.True(o.IsSelected));
            Assert.Equal(4, Markers(map, "OrderLayer").Length);
            Assert.Single(Markers(map, "OrderLayerMulti"));
            // The centre is the midpoint of two coordinate pairs: (65.5848 + 19.4326) / 2 ≈
            // 42.5087 and (22.1547 − 99.1332) / 2 ≈ −38.4893. Casting the first float to double
            // makes each sum run in double precision.
            Assert.Equal(new Location(((double)65.5848f + 19.4326f) / 2, ((double)22.1547f + -99.1332f) / 2), radMap.Center);
            Assert.Equal(radMap.Center, map.ViewModel.MapCenter);

            // A second click on Map All Orders clears every selection and empties both layers.
            CheckOrder(map, "Map All Orders", 0);
            Assert.All(map.ViewModel.Orders, o => Assert.False(o.IsSelected));
            Assert.Empty(Markers(map, "OrderLayer"));
            Assert.Empty(Markers(map, "OrderLayerMulti"));
        }

        [Fact]
        public void HoveringAMarkerShowsTheOrdersAtItsSpotUntilTheMouseLeaves()
        {
            MapOrderView map = OpenMap();
            CheckOrder(map, "Alfreds Futterkiste", 1);
            CheckOrder(map, "Alfred's Futterkiste", 2);
            CheckOrder(map, "Ana Trujillo Emparedados y helados", 3);
            // Three orders are checked, but the tooltip of the first marker must list only indexes
            // 1 and 2, the orders that share its spot.
            Marker marker = Markers(map, "OrderLayer").First();

            marker.Hover(true);

            var toolTip = (ToolTip)ToolTipService.GetToolTip(marker);
            Assert.True(toolTip.IsOpen);
            var grid = (RadGridView)toolTip.Content;
            Assert.Equal(new[] { "Index", "Latitude", "Longitude" }, grid.Columns.Select(c => c.Header));
            Assert.Equal(new[] { 1, 2 }, grid.Items.Cast<MarkerModel>().Select(m => m.Index));

            marker.Hover(false);

            // Moving the mouse off the marker closes the tooltip and drops its grid content.
            Assert.False(toolTip.IsOpen);
            Assert.Null(toolTip.Content);
        }

        [Fact]
        public void CloseTakesThePopupOutOfItsRegionAndCleansItUp()
        {
            MapOrderView map = OpenMap();
            CheckOrder(map, "Alfreds Futterkiste", 1);
            // The view model is captured before closing so it can still be inspected after the
            // view is gone.
            MapOrderViewModel viewModel = map.ViewModel;

            ((Button)map.FindName("BtnCloseMapOrderView")).OnClick();

            Assert.Empty(Popup.Views);
            Assert.Null(_app.Find<MapOrderView>());
            // Closing empties the view model's Orders and OrderMarkers and sets OrderController to
            // null.
            Assert.Empty(viewModel.Orders);
            Assert.Empty(viewModel.OrderMarkers);
            Assert.Null(viewModel.OrderController);
        }

        [Fact]
        public void TheToolbarButtonOpensTheMapPopupWhichCloses()
        {
            ((RadRibbonButton)_app.Find<RootToolBarView>().FindName("TestButton")).OnClick();

            // The toolbar button opens the popup without any orders being loaded first, whereas
            // the map link refuses to.
            var map = (MapOrderView)Popup.ActiveViews.Single();
            Assert.Same(map, _app.Find<MapOrderView>());

            ((Button)map.FindName("BtnCloseMapOrderView")).OnClick();

            Assert.Empty(Popup.Views);
            Assert.Null(_app.Find<MapOrderView>());
        }
    }
}
