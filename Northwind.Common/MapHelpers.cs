/*
 * Derives a map center and zoom level, or a bounding view, from markers' GPS coordinates, checks
 * coordinate pairs, counts markers at one spot and hands out distinct random colors.
 * CalculateMapCenterZoom and SetBestView both skip markers that lack a latitude or a longitude.
 * The only shared state is one Random instance that GetRandomColor draws from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Northwind.Common;
using Telerik.Windows.Controls.Map;

namespace Northwind.Common
{
  public class MapHelpers
  {
    /// <summary>
    /// Shared by every GetRandomColor call, so colors drawn in quick succession come from one
    /// sequence rather than from fresh seeds.
    /// </summary>
    private static readonly Random _random = new Random();

    /// <summary>
    /// The center is the midpoint of the bounding box of markers that have both coordinates, and
    /// the zoom follows from the great-circle distance between the box's corners. An empty list
    /// returns the model with no center or zoom set, and markers must not be null because the loop
    /// enumerates it regardless.
    /// </summary>
    public static CenterAndZoomModel CalculateMapCenterZoom(IList<MarkerModel> markers, MapZoomLevelModel mapZoomLevels, DistanceUnit distanceUnit)
    {
      CenterAndZoomModel rtn = new CenterAndZoomModel();

      #region Setup Bounding Locations

      double minLat = 0;
      double maxLat = 0;
      double minLong = 0;
      double maxLong = 0;
      double earthRadius = 0;

      // Any unit other than Kilometer uses the mile radius, so distances come out in miles.
      if (distanceUnit == DistanceUnit.Kilometer)
      {
        earthRadius = 6371.0; //  kilometer radius
      }
      else
      {
        earthRadius = 3958.75; //  mile radius
      }

      // Seeded from the first marker whose Lat and Lon have values, as the loop below checks.
      MarkerModel first = markers == null ? null : markers.FirstOrDefault(m => m.Coordinates != null && m.Coordinates.Lat.HasValue && m.Coordinates.Lon.HasValue);
      if (first != null)
      {
        minLat = first.Coordinates.Lat.Value;
        maxLat = first.Coordinates.Lat.Value;
        minLong = first.Coordinates.Lon.Value;
        maxLong = first.Coordinates.Lon.Value;
      }

      foreach (MarkerModel marker in markers)
      {
        if (marker.Coordinates != null && marker.Coordinates.Lat.HasValue && marker.Coordinates.Lon.HasValue)
        {

          if (marker.Coordinates.Lat.Value < minLat)
            minLat = marker.Coordinates.Lat.Value;
          if (marker.Coordinates.Lat.Value > maxLat)
            maxLat = marker.Coordinates.Lat.Value;
          if (marker.Coordinates.Lon.Value < minLong)
            minLong = marker.Coordinates.Lon.Value;
          if (marker.Coordinates.Lon.Value > maxLong)
            maxLong = marker.Coordinates.Lon.Value;
        }
      }

      #endregion

      // If markers are present but none has coordinates, the bounds stay at zero, the center
      // becomes 0,0 and the zero distance selects DefaultZoom.
      if (markers.Count > 0)
      {
        #region Set Center Point
        Double midLat = minLat + maxLat;
        Double midLon = minLong + maxLong;
        Location centerPoint = new Location();
        // Example: minLat 50 and maxLat 52 sum to 102, giving a center latitude of 51; a sum of
        // zero yields 0 directly.
        centerPoint.Latitude = (midLat != 0) ? midLat / 2 : 0;
        centerPoint.Longitude = (midLon != 0) ? midLon / 2 : 0;
        rtn.MapCenter = centerPoint;
        #endregion

        #region Setup Zooming

        // Spherical law of cosines between the box corners, degrees turned to radians by 57.2958;
        // the result is in the chosen unit. A cosine that rounds above one is taken as one.
        double arcdistance = earthRadius * Math.Acos(Math.Min(1, Math.Sin(minLat / 57.2958) * Math.Sin(maxLat / 57.2958) + Math.Cos(minLat / 57.2958) * Math.Cos(maxLat / 57.2958) * Math.Cos(maxLong / 57.2958 - minLong / 57.2958)));
        double diameter = 200;
        // A single marker, or several at the same spot, gives zero distance, and the log below
        // would then be taken of zero.
        if (arcdistance == 0)
        {
          rtn.ZoomLevel = mapZoomLevels.DefaultZoom;
        }
        else
        {
          double metersPerPixel = 1.6446 * arcdistance / Math.Sqrt(2 * (diameter * diameter));
          // Example: arcdistance 100 gives metersPerPixel of about 1.6446*100/282.84 = 0.58, whose
          // log2 is about -0.78, so zoom is floor(8.78) = 8; arcdistance 1000 gives 5.8, log2
          // 2.54, zoom 5. Wider boxes therefore get lower zoom.
          double zoomLevel = Math.Floor(8 - (Math.Log(metersPerPixel) / Math.Log(2)));
          rtn.ZoomLevel = Convert.ToInt32(zoomLevel);
        }

        #endregion
      }

      return rtn;
    }

    /// <summary>
    /// A pair where both values are exactly zero counts as bad, while a single zero with the other
    /// value nonzero is accepted.
    /// </summary>
    public static bool HasGoodCoordinates(GPSCoordinateModel coordinates)
    {
      if (coordinates == null || (coordinates.Lat == null || coordinates.Lon == null) || (coordinates.Lat == 0 && coordinates.Lon == 0))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Compares each marker's Location with exact double equality, so only identical positions
    /// count.
    /// </summary>
    public static int CountMarkersAtLocation(IList<MarkerModel> markers, Location location)
    {
      return markers.Where(m => m.Location.Latitude == location.Latitude && m.Location.Longitude == location.Longitude).Count();
    }

    /// <summary>
    /// Components lie in 0 to 249 at full opacity. A color already in usedColors triggers another
    /// draw by recursion, and the returned color is recorded in usedColors, so pass the same list
    /// across calls to keep colors distinct. A null list is replaced by a local one the caller
    /// never sees.
    /// </summary>
    public static Color GetRandomColor(IList<Color> usedColors)
    {
      if (usedColors == null) usedColors = new List<Color>();

      int red = _random.Next(0, 250);
      int green = _random.Next(0, 250);
      int blue = _random.Next(0, 250);

      Color color = Color.FromArgb(255, Convert.ToByte(red), Convert.ToByte(green), Convert.ToByte(blue));
      if (usedColors.Contains(color))
      {
        color = GetRandomColor(usedColors);
      }
      usedColors.Add(color);

      return color;
    }

    /// <summary>
    /// Builds the smallest box holding every marker that has both coordinates, tracking the
    /// greatest and least latitude and longitude separately; with no such marker it returns a
    /// default LocationRect.
    /// </summary>
    public static LocationRect SetBestView(IEnumerable<MarkerModel> markers)
    {
      LocationRect view = new LocationRect();
      Location max = Location.Empty;
      Location min = Location.Empty;

      foreach (MarkerModel m in markers)
      {
        if (m.Coordinates != null && m.Coordinates.Lat.HasValue && m.Coordinates.Lon.HasValue)
        {
          Location loc = new Location(m.Coordinates.Lat.Value, m.Coordinates.Lon.Value);
          // The first usable marker seeds both corners, and later ones only widen them.
          if (max.IsEmpty)
          {
            max = loc;
          }
          else
          {
            if (!loc.IsEmpty)
            {
              max.Latitude = Math.Max(max.Latitude, loc.Latitude);
              max.Longitude = Math.Max(max.Longitude, loc.Longitude);
            }
          }

          if (min.IsEmpty)
          {
            min = loc;
          }
          else
          {
            if (!loc.IsEmpty)
            {
              min.Latitude = Math.Min(min.Latitude, loc.Latitude);
              min.Longitude = Math.Min(min.Longitude, loc.Longitude);
            }
          }
        }
      }

      if (!max.IsEmpty && !min.IsEmpty)
      {
        view = new LocationRect(max, min);
      }

      return view;
    }

  }
}
