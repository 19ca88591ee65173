/*
 * Holds a map zoom level and the location to center the map on.
 */
using Telerik.Windows.Controls.Map;

namespace Northwind.Common {
	public class CenterAndZoomModel {
		public int ZoomLevel { get; set; }
		public Location MapCenter { get; set; }
	}
}
