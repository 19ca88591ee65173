/*
 * Lists the kinds of marker a map can show.
 */
namespace Northwind.Common {
	public class Enums {
		public enum MarkerType {
			Alarm,
			Alert,
			Notice,
			Current,
			Transaction,
			Point,
			MultiPoint
		}
	}
}
