/*
 * Holds one timestamped GPS fix; any part may be missing.
 */
using System;

namespace Northwind.Common {
	public class GPSCoordinateModel {
		public Int32 Id { get; set; }
		public Double? Lat { get; set; }
		public Double? Lon { get; set; }
		public DateTime? TimeStamp { get; set; }
	}
}
