/*
 * Holds the allowed and starting zoom levels for a map.
 */
namespace Northwind.Common {
	public class MapZoomLevelModel {
		public int MaxZoom { get; set; }
		public int MinZoom { get; set; }
		public int DefaultZoom { get; set; }
	}
}
