/*
 * Checks the common layer's rules with xUnit: change announcements from the customer and order
 * models, the map helpers that box, count, centre and zoom over markers, the assemblers' treatment
 * of service contracts, the quick access toolbar's region adapter, and how markers take their look
 * from their models. The Order helper builds the OrderModel behind every map and marker test. The
 * assembler test reaches non-public generic methods through reflection. The last test gives an
 * Application a RootVisual so that markers added to a grid join a visual tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Prism.Regions;
using Northwind.Common;
using Northwind.Common.NwSvc;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Xunit;

namespace Northwind.Tests
{
    public class CommonRulesTests
    {
        /// <summary>
        /// A null latitude and longitude leave the order without coordinates, which the map tests
        /// use to check that such markers are left out.
        /// </summary>
        private static OrderModel Order(int index, float? lat, float? lon)
        {
            var order = new OrderModel { Index = index };
            order.Lat.DataValue = lat;
            order.Lon.DataValue = lon;
            return order;
        }

        [Fact]
        public void DataValueChangeIsAnnouncedByTheModelUnderTheWrappersName()
        {
            var customer = new CustomerModel();
            var order = new OrderModel();
            var names = new List<string>();
            customer.PropertyChanged += (s, e) => names.Add("customer." + e.PropertyName);
            order.PropertyChanged += (s, e) => names.Add("order." + e.PropertyName);

            customer.City.DataValue = "Berlin";
            order.ShipCity.DataValue = "Lyon";
            order.Lat.DataValue = 45.75f;
            // The second assignment repeats the same value, so the expected list has only one
            // "order.Lat". An unchanged value must raise no second announcement.
            order.Lat.DataValue = 45.75f;

            Assert.Equal(new[] { "customer.City", "order.ShipCity", "order.Lat" }, names);
            Assert.Equal(17, order.CachedListOfDataWrappers.Count);
        }

        [Fact]
        public void SetBestViewBoxesTheMarkersThatHaveCoordinates()
        {
            var markers = new List<MarkerModel>
            {
                new MarkerModel(Order(1, 40f, -80f), Enums.MarkerType.Point),
                new MarkerModel(Order(2, 35f, -75f), Enums.MarkerType.Point),
                new MarkerModel(Order(3, null, null), Enums.MarkerType.Point),
                new MarkerModel(Order(4, 38f, -90f), Enums.MarkerType.Point),
            };

            // Markers 1, 2 and 4 have coordinates (40,-80), (35,-75) and (38,-90). The largest
            // latitude (40) and largest longitude (-75) give the north-east corner. The smallest
            // latitude (35) and smallest longitude (-90) give the south-west corner. Order 3 has
            // no coordinates and must not stretch the box.
            LocationRect view = MapHelpers.SetBestView(markers);

            Assert.Equal(new Location(40, -75), view.Northeast);
            Assert.Equal(new Location(35, -90), view.Southwest);
        }

        [Fact]
        public void CountMarkersAtLocationMatchesOnlyExactlyThatSpot()
        {
            var markers = new List<MarkerModel>
            {
                new MarkerModel(Order(1, 40.5f, -80.25f), Enums.MarkerType.Point),
                new MarkerModel(Order(2, 40.5f, -80.25f), Enums.MarkerType.Point),
                new MarkerModel(Order(3, 40.5f, -80.2501f), Enums.MarkerType.Point),
            };

            // 40.5f and -80.25f are exact binary fractions, so they widen to the same doubles the
            // Location holds and markers 1 and 2 match. Marker 3 is only 0.0001 of longitude away
            // and is not counted, so the match is exact rather than near. Latitude 40.4 matches no
            // marker.
            Assert.Equal(2, MapHelpers.CountMarkersAtLocation(markers, new Location(40.5, -80.25)));
            Assert.Equal(0, MapHelpers.CountMarkersAtLocation(markers, new Location(40.4, -80.25)));
        }

        [Fact]
        public void CalculateMapCenterZoomSeedsFromAMarkerWithCoordinatesAndGivesOneSpotTheDefaultZoom()
        {
            var zoomLevels = new MapZoomLevelModel { DefaultZoom = 7 };

            // The first marker has no coordinates, so the calculation has to start from the
            // second. The centre (35,-75) is the midpoint of (40,-80) and (30,-70).
            CenterAndZoomModel spread = MapHelpers.CalculateMapCenterZoom(new List<MarkerModel>
            {
                new MarkerModel(Order(1, null, null), Enums.MarkerType.Point),
                new MarkerModel(Order(2, 40f, -80f), Enums.MarkerType.Point),
                new MarkerModel(Order(3, 30f, -70f), Enums.MarkerType.Point),
            }, zoomLevels, DistanceUnit.Kilometer);
            CenterAndZoomModel oneSpot = MapHelpers.CalculateMapCenterZoom(new List<MarkerModel>
            {
                new MarkerModel(Order(4, 10.5f, -66.9f), Enums.MarkerType.Point),
            }, zoomLevels, DistanceUnit.Mile);

            Assert.Equal(new Location(35, -75), spread.MapCenter);
            Assert.Equal(4, spread.ZoomLevel);
            // A single spot spans no distance, so it is expected to get the DefaultZoom of 7
            // rather than a zoom derived from the spread.
            Assert.Equal(7, oneSpot.ZoomLevel);
        }

        /// <summary>
        /// Finds the generic type named assembler with arity 1 in the Northwind.Common assembly and
        /// closes it over the model type. It then calls that type's non-public static
        /// AssembleContracts with the contract array as its only argument and returns what that
        /// call gives.
        /// </summary>
        private static object AssembleContracts(string assembler, Type model, Array froms)
        {
            return typeof(CustomerModel).Assembly.GetType("Northwind.Common." + assembler + "`1").MakeGenericType(model)
                .GetMethod("AssembleContracts", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { froms });
        }

        [Fact]
        public void AssemblersLeaveTheCallersArraysAsTheyWere()
        {
            var customers = new[] { new Customer { CustomerId = "ALFKI" } };
            var shippers = new[] { new Shipper { ShipperId = 1 } };
            var detail = new OrderDetail { ProductId = 11 };
            var orders = new[] { new Order { OrderId = 10248, OrderDetails = new[] { detail } } };

            // The results of the first two calls are dropped; only the caller's arrays are checked
            // afterwards.
            AssembleContracts("CustomerModelAssembler", typeof(CustomerModel), customers);
            AssembleContracts("ShipperModelAssembler", typeof(ShipperModel), shippers);
            var assembled = (IEnumerable<OrderModel>)AssembleContracts("OrderModelAssembler", typeof(OrderModel), orders);

            Assert.Equal("ALFKI", customers[0].CustomerId);
            Assert.Equal(1, shippers[0].ShipperId);
            // The detail must still be the same instance, not a replacement with equal values. The
            // assembled order must still carry its product id 11 as a DataValue.
            Assert.Same(detail, orders[0].OrderDetails[0]);
            Assert.Equal(11, assembled.Single().OrderDetails.Single().ProductId.DataValue);
        }

        [Fact]
        public void TheToolbarAdapterMovesTheToolbarsOwnItemsIntoItsRegion()
        {
            var button = new RadRibbonButton();
            var toolbar = new QuickAccessToolBar();
            toolbar.Items.Add(button);
            var regionManager = new RegionManager();

            // The button starts as the toolbar's only item. After Initialize it must be the
            // region's single view and still the toolbar's single item, so it is neither lost nor
            // added twice.
            IRegion region = new QATBRegionAdapter(new RegionBehaviorFactory(), regionManager).Initialize(toolbar, "RootToolbarRegion");

            Assert.Same(button, Assert.Single(region.Views));
            Assert.Same(button, Assert.Single(toolbar.Items));
            // Initialize registers the region in the manager under the name passed to it.
            Assert.Same(region, regionManager.Regions["RootToolbarRegion"]);
        }

        [Fact]
        public void MarkerModelTakesItsOrdersSpotIndexAndColours()
        {
            var point = new MarkerModel(Order(7, 35.2271f, -80.8431f), Enums.MarkerType.Point);
            var multi = new MarkerModel(Order(8, 35.2271f, -80.8431f), Enums.MarkerType.MultiPoint);

            // Coordinates are compared after widening the float to double, because the float
            // nearest 35.2271 does not equal the double 35.2271.
            Assert.Equal((double)35.2271f, point.Coordinates.Lat);
            Assert.Equal((double)-80.8431f, point.Coordinates.Lon);
            Assert.Equal(new Location((double)35.2271f, (double)-80.8431f), point.Location);
            Assert.Equal("7", point.LabelData);
            // Stroke is the fill made lighter by 3 on each channel, with alpha 100. The byte casts
            // wrap in unchecked C#, so a channel of 254 would give (254 + 3) mod 256 = 1.
            Assert.Equal(Color.FromArgb(100, (byte)(point.Fill.R + 3), (byte)(point.Fill.G + 3), (byte)(point.Fill.B + 3)), point.Stroke);
            Assert.Equal(Visibility.Visible, point.ToolTipVisibility);
            // Only the single-point marker shows a tooltip.
            Assert.Equal(Visibility.Collapsed, multi.ToolTipVisibility);
        }

        [Fact]
        public void MarkerBuildsItsVisualFromItsModelWhenItJoinsTheTree()
        {
            var root = new Grid();
            // Setting the RootVisual of a new Application gives the markers a tree to join when
            // they are added to the grid below.
            new Application().RootVisual = root;
            var point = new Marker { DataContext = new MarkerModel(Order(3, 35.25f, -80.75f), Enums.MarkerType.Point) };
            var multi = new Marker { DataContext = new MarkerModel(Order(4, 35.25f, -80.75f), Enums.MarkerType.MultiPoint) };

            root.Children.Add(point);
            root.Children.Add(multi);

            // The point marker's LayoutRoot must hold exactly one PointOrbMarker, labelled with
            // the order's index 3.
            var orb = Assert.IsType<PointOrbMarker>(Assert.Single(((Grid)point.FindName("LayoutRoot")).Children));
            Assert.Equal("3", ((TextBlock)orb.FindName("LabelDataTextBlock")).Text);
            // 35.25f and -80.75f are exact in binary, so the coordinate text has no float rounding
            // digits.
            Assert.Equal("35.25, -80.75", ((TextBlock)point.FindName("CoordinatesTextBlock")).Text);
            var group = Assert.IsType<MultiPointMarker>(Assert.Single(((Grid)multi.FindName("LayoutRoot")).Children));
            // A multi-point marker shows "~" and fixed text in place of a label and coordinates.
            Assert.Equal("~", ((TextBlock)group.FindName("ValueTextBlock")).Text);
            Assert.Equal("Multi items at this coordinates.", ((TextBlock)multi.FindName("CoordinatesTextBlock")).Text);
        }
    }
}
