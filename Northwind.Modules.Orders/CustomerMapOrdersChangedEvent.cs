/*
 * Message set once by its constructor, carrying the map rectangle and fallback zoom level that
 * MapOrderView's SetOrderMapCenter applies when it is published.
 */
using Telerik.Windows.Controls.Map;

namespace Northwind.Modules.Orders
{
    public class CustomerMapOrdersChangedEvent
    {
        public CustomerMapOrdersChangedEvent(LocationRect bestView, int defaultZoomLevel)
        {
            BestView = bestView;
            DefaultZoomLevel = defaultZoomLevel;
        }

        public LocationRect BestView { get; private set; }
        public int DefaultZoomLevel { get; private set; }
    }
}
