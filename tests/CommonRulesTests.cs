using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Northwind.Common;
using Telerik.Windows.Controls.Map;
using Xunit;

namespace Northwind.Tests
{
    public class CommonRulesTests
    {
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

            LocationRect view = MapHelpers.SetBestView(markers);

            Assert.Equal(new Location(40, -75), view.Northeast);
            Assert.Equal(new Location(35, -90), view.Southwest);
        }

        [Fact]
        public void IsMultipleMarkersAtLocationCountsMarkersOnExactlyThatSpot()
        {
            var markers = new List<MarkerModel>
            {
                new MarkerModel(Order(1, 40.5f, -80.25f), Enums.MarkerType.Point),
                new MarkerModel(Order(2, 40.5f, -80.25f), Enums.MarkerType.Point),
                new MarkerModel(Order(3, 40.5f, -80.2501f), Enums.MarkerType.Point),
            };

            Assert.Equal(2, MapHelpers.IsMultipleMarkersAtLocation(markers, new Location(40.5, -80.25)));
            Assert.Equal(0, MapHelpers.IsMultipleMarkersAtLocation(markers, new Location(40.4, -80.25)));
        }

        [Fact]
        public void MarkerModelTakesItsOrdersSpotIndexAndColours()
        {
            var point = new MarkerModel(Order(7, 35.2271f, -80.8431f), Enums.MarkerType.Point);
            var multi = new MarkerModel(Order(8, 35.2271f, -80.8431f), Enums.MarkerType.MultiPoint);

            Assert.Equal((double)35.2271f, point.Coordinates.Lat);
            Assert.Equal((double)-80.8431f, point.Coordinates.Lon);
            Assert.Equal(new Location((double)35.2271f, (double)-80.8431f), point.Location);
            Assert.Equal("7", point.LabelData);
            Assert.Equal(Color.FromArgb(100, (byte)(point.Fill.R + 3), (byte)(point.Fill.G + 3), (byte)(point.Fill.B + 3)), point.Stroke);
            Assert.Equal(Visibility.Visible, point.ToolTipVisibility);
            Assert.Equal(Visibility.Collapsed, multi.ToolTipVisibility);
        }

        [Fact]
        public void MarkerBuildsItsVisualFromItsModelWhenItJoinsTheTree()
        {
            var root = new Grid();
            new Application().RootVisual = root;
            var point = new Marker { DataContext = new MarkerModel(Order(3, 35.25f, -80.75f), Enums.MarkerType.Point) };
            var multi = new Marker { DataContext = new MarkerModel(Order(4, 35.25f, -80.75f), Enums.MarkerType.MultiPoint) };

            root.Children.Add(point);
            root.Children.Add(multi);

            var orb = Assert.IsType<PointOrbMarker>(Assert.Single(((Grid)point.FindName("LayoutRoot")).Children));
            Assert.Equal("3", ((TextBlock)orb.FindName("LabelDataTextBlock")).Text);
            Assert.Equal("35.25, -80.75", ((TextBlock)point.FindName("CoordinatesTextBlock")).Text);
            var group = Assert.IsType<MultiPointMarker>(Assert.Single(((Grid)multi.FindName("LayoutRoot")).Children));
            Assert.Equal("~", ((TextBlock)group.FindName("ValueTextBlock")).Text);
            Assert.Equal("Multi items at this coordinates.", ((TextBlock)multi.FindName("CoordinatesTextBlock")).Text);
        }
    }
}
