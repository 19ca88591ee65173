// Stand-in for Telerik's RadMap: locations and their boxes, the map's unit, zoom level and centre, and information
// layers whose items stand at MapLayer.Location. No map is drawn.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Telerik.Windows.Controls.Map
{
    public enum DistanceUnit { Kilometer, Mile }

    public struct Location
    {
        public static readonly Location Empty = new Location(double.NaN, double.NaN);

        public Location(double latitude, double longitude) : this()
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public bool IsEmpty
        {
            get { return double.IsNaN(Latitude) || double.IsNaN(Longitude); }
        }

        public static bool operator ==(Location left, Location right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Location left, Location right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is Location && ((Location)obj).Latitude.Equals(Latitude) && ((Location)obj).Longitude.Equals(Longitude);
        }

        public override int GetHashCode()
        {
            return Latitude.GetHashCode() ^ Longitude.GetHashCode();
        }
    }

    /// <summary>
    /// The box whose corners are the two locations given, whichever corners they are.
    /// </summary>
    public struct LocationRect
    {
        public LocationRect(Location location1, Location location2) : this()
        {
            Northeast = new Location(Math.Max(location1.Latitude, location2.Latitude), Math.Max(location1.Longitude, location2.Longitude));
            Southwest = new Location(Math.Min(location1.Latitude, location2.Latitude), Math.Min(location1.Longitude, location2.Longitude));
        }

        public Location Northeast { get; private set; }
        public Location Southwest { get; private set; }

        public Location Center
        {
            get { return new Location((Northeast.Latitude + Southwest.Latitude) / 2, (Northeast.Longitude + Southwest.Longitude) / 2); }
        }
    }

    public static class MapLayer
    {
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.RegisterAttached("Location", typeof(Location), typeof(MapLayer), new PropertyMetadata(Location.Empty));

        public static Location GetLocation(DependencyObject element)
        {
            return (Location)element.GetValue(LocationProperty);
        }
    }

    public class InformationLayer : ItemsControl
    {
    }
}

namespace Telerik.Windows.Controls
{
    public class RadMap : ItemsControl
    {
        public static readonly DependencyProperty DistanceUnitProperty = DependencyProperty.Register("DistanceUnit", typeof(DistanceUnit), typeof(RadMap), null);
        public static readonly DependencyProperty ZoomLevelProperty = DependencyProperty.Register("ZoomLevel", typeof(int), typeof(RadMap), null);
        public static readonly DependencyProperty CenterProperty = DependencyProperty.Register("Center", typeof(Location), typeof(RadMap), new PropertyMetadata(Location.Empty));

        public DistanceUnit DistanceUnit
        {
            get { return (DistanceUnit)GetValue(DistanceUnitProperty); }
            set { SetValue(DistanceUnitProperty, value); }
        }

        public int ZoomLevel
        {
            get { return (int)GetValue(ZoomLevelProperty); }
            set { SetValue(ZoomLevelProperty, value); }
        }

        public Location Center
        {
            get { return (Location)GetValue(CenterProperty); }
            set { SetValue(CenterProperty, value); }
        }

        /// <summary>
        /// Centres the map on the box.
        /// </summary>
        public void SetView(LocationRect view)
        {
            // Only the centre moves here. Telerik's RadMap.SetView also changes the zoom level so
            // that the whole box fits in view.
            Center = view.Center;
        }
    }
}
