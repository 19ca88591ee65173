/*
 * Backs a popup map of orders. Initialize loads the orders that have coordinates into Orders,
 * behind a synthetic "Map All Orders" entry, and MapOrderCommand rebuilds the map pins from
 * whichever entries are selected. Each run of the command clears and refills two collections:
 * OrderMarkers gets one point pin per selected order, and OrderMarkersMulti gets one extra pin per
 * location shared by two or more of them. After a rebuild that yields any pins, the best-fitting
 * map rectangle is broadcast through the MVVM Light messenger rather than written to MapCenter or
 * ZoomLevel. Cleanup empties the collections, drops the controller and unregisters from the
 * messenger.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using MVVM.Framework;
using Northwind.Common;
using Telerik.Windows.Controls.Map;
using Enums = Northwind.Common.Enums;

namespace Northwind.Modules.Orders
{
    /// <summary>
    /// Exported to MEF so a view can obtain an instance through composition; OrderController is not
    /// imported here and must be assigned by the caller before CloseMapOrderViewCommand runs.
    /// </summary>
    [Export]
    public class MapOrderViewModel : ViewModelBase, ICleanup
    {
        /// <summary>
        /// Zoom level applied by Initialize and sent with every map-change message.
        /// </summary>
        private const int _defaultZoomLevel = 7;

        private Location _mapCenter;
        /// <summary>
        /// One point pin per selected order, so a location can hold several; also the input to the
        /// best-view calculation.
        /// </summary>
        private SmartObservableCollection<MarkerModel> _orderMarkers;
        /// <summary>
        /// At most one pin per location that holds two or more selected orders, drawn in addition
        /// to the point pins there.
        /// </summary>
        private SmartObservableCollection<MarkerModel> _orderMarkersMulti;
        private SmartObservableCollection<OrderModel> _orders;
        private int _zoomLevel;

        private RelayCommand _closeMapOrderViewCommand;
        private DistanceUnit _distanceUnitMeasure;
        private RelayCommand<OrderModel> _mapOrderCommand;

        /// <summary>
        /// The collections are created here so Initialize, the command handler and Cleanup can call
        /// Clear and Add without null checks; the distance unit starts as miles.
        /// </summary>
        public MapOrderViewModel()
        {
            Orders = new SmartObservableCollection<OrderModel>();
            OrderMarkers = new SmartObservableCollection<MarkerModel>();
            OrderMarkersMulti = new SmartObservableCollection<MarkerModel>();
            DistanceUnitMeasure = DistanceUnit.Mile;
        }

        /// <summary>
        /// Like the other settable properties, it raises PropertyChanged only when the new value
        /// differs, so assigning the same value causes no refresh.
        /// </summary>
        public DistanceUnit DistanceUnitMeasure
        {
            get { return _distanceUnitMeasure; }
            set
            {
                if (_distanceUnitMeasure != value)
                {
                    _distanceUnitMeasure = value;
                    RaisePropertyChanged(
                        ReflectionUtility.GetPropertyName(() => DistanceUnitMeasure));
                }
            }
        }

        public Location MapCenter
        {
            get { return _mapCenter; }
            set
            {
                if (_mapCenter != value)
                {
                    _mapCenter = value;
                    RaisePropertyChanged(
                        ReflectionUtility.GetPropertyName(() => MapCenter));
                }
            }
        }

        public IOrderController OrderController { get; set; }

        public SmartObservableCollection<MarkerModel> OrderMarkers
        {
            get { return _orderMarkers; }
            set
            {
                if (_orderMarkers != value)
                {
                    _orderMarkers = value;
                    RaisePropertyChanged(
                        ReflectionUtility.GetPropertyName(() => OrderMarkers));
                }
            }
        }

        public SmartObservableCollection<MarkerModel> OrderMarkersMulti
        {
            get { return _orderMarkersMulti; }
            set
            {
                if (_orderMarkersMulti != value)
                {
                    _orderMarkersMulti = value;
                    RaisePropertyChanged(
                        ReflectionUtility.GetPropertyName(() => OrderMarkersMulti));
                }
            }
        }

        /// <summary>
        /// The setter is private and only the constructor assigns it, so the collection instance
        /// stays fixed and only its contents change.
        /// </summary>
        public SmartObservableCollection<OrderModel>
            Orders
        {
            get { return _orders; }
            private set
            {
                if (_orders != value)
                {
                    _orders = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => Orders));
                }
            }
        }

        public int ZoomLevel
        {
            get { return _zoomLevel; }
            set
            {
                if (_zoomLevel != value)
                {
                    _zoomLevel = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => ZoomLevel));
                }
            }
        }

        /// <summary>
        /// Created on first read and cached, so every binding shares one command instance;
        /// MapOrderCommand follows the same pattern.
        /// </summary>
        public RelayCommand CloseMapOrderViewCommand
        {
            get
            {
                return _closeMapOrderViewCommand ??
                       (_closeMapOrderViewCommand =
                        new RelayCommand(() => CloseMapOrderViewCommandExecuted()));
            }
        }

        public RelayCommand<OrderModel> MapOrderCommand
        {
            get
            {
                return _mapOrderCommand ??
                       (_mapOrderCommand =
                        new RelayCommand<OrderModel>(m => MapOrderCommandExecuted(m)));
            }
        }

        /// <summary>
        /// Throws for a null or empty input. Orders without both latitude and longitude are
        /// skipped, and the kept ones get a 1-based Index in input order: for input A (located), B
        /// (no latitude), C (located), A gets 1, C gets 2 and Orders becomes [Map All Orders, A,
        /// C]. Every input order, kept or not, has its selection cleared.
        /// </summary>
        public void Initialize(SmartObservableCollection<OrderModel> orders)
        {
            if ((orders == null) || (orders.Count < 1))
                throw new
                    Exception(
                    string.Format("{0} must be passed a collection of orders.",
                                  GetType().ToString()));

            OrderMarkers.Clear();
            OrderMarkersMulti.Clear();

// setup Orders ObservableCollection, markers and map location
            var index = 0;
            foreach (OrderModel order in orders)
            {
                order.IsSelected = false;
                if (order.Lat.DataValue != null && order.Lon.DataValue != null)
                {
                    index++;
                    order.Index = index;
                    Orders.Add(order);
                }
            }

            //order with All Orders option
            var allOrdersOrder = new OrderModel();
            // A null OrderId is how MapOrderCommandExecuted recognises this entry; inserting it at
            // position 0 keeps it first in the list.
            allOrdersOrder.OrderId.DataValue = null;
            allOrdersOrder.ShipName.DataValue = "Map All Orders";
            Orders.Insert(0, allOrdersOrder);

            // Fixed starting view, used before any orders have been mapped.
            ZoomLevel = _defaultZoomLevel;
            MapCenter = new Location(35.21d, -80.84d);
        }

        /// <summary>
        /// Removes every messenger registration of this instance, empties all three collections and
        /// releases the controller reference.
        /// </summary>
        public override void Cleanup()
        {
            Messenger.Default.Unregister(this);
            Orders.Clear();
            OrderMarkers.Clear();
            OrderMarkersMulti.Clear();
            OrderController = null;
        }

        /// <summary>
        /// Computes the rectangle that best fits all point pins and broadcasts it with the default
        /// zoom, so any listener for CustomerMapOrdersChangedEvent can reframe the map; it is
        /// called only when at least one pin exists.
        /// </summary>
        private void SetMapValues()
        {
            LocationRect rect = MapHelpers.SetBestView(OrderMarkers);

            Messenger.Default.Send(
                new CustomerMapOrdersChangedEvent(rect,
                                                  _defaultZoomLevel
                    ));
        }

        #region Command Handlers

        private void CloseMapOrderViewCommandExecuted()
        {
            // Closing is delegated to the controller the caller assigned; the view model holds no
            // reference to its own view.
            OrderController.CloseMapOrderView();
        }

        /// <summary>
        /// If the toggled entry is the Map All Orders row, its IsSelected value is copied to every
        /// entry, including itself; ToList takes a snapshot before the loop.
        /// </summary>
        private void MapOrderCommandExecuted(OrderModel o)
        {
            //check if "all" was selected
            if (o.OrderId.DataValue == null)
            {
                //set all orders to selected state
                foreach (OrderModel ord in Orders.ToList())
                {
                    ord.IsSelected = o.IsSelected;
                }
            }

            //clear markers and start from scratch
            OrderMarkers.Clear();
            // Markers are rebuilt from scratch on every toggle, so a deselected order's pin
            // disappears without tracking individual removals.
            OrderMarkersMulti.Clear();

// get selected orders and either create a marker or change the map in OrderMarkers 
            foreach (OrderModel order in Orders.Where(
                item => item.IsSelected
                     && item.OrderId.DataValue != null))
            {
                // The Map All Orders entry is excluded by its null OrderId, and every other entry
                // in Orders had non-null coordinates when Initialize added it, which the Value
                // read and the double cast rely on.
                int markerCount =
                    MapHelpers.CountMarkersAtLocation(OrderMarkers,
                                                           new Location(
                                                               order.Lat.
                                                                   DataValue.Value,
                                                               (double)
                                                               order.Lon.DataValue));

                // Example: selected orders A and B share a location and C is elsewhere. A finds no
                // pin and gets only a point; B finds A's pin and, since OrderMarkersMulti has none
                // there yet, adds the multi pin plus its point; C gets a point. The result is
                // three point pins and one multi pin, and a third order at A's spot would add only
                // a point.
                if (markerCount > 0)
                {
                    //order location already exists on map; change it to yellow pin with order count property
                    int multiMarkerCount =
                        MapHelpers.CountMarkersAtLocation(
                            OrderMarkersMulti,
                            new Location(
                                order.Lat.DataValue.Value,
                                (double) order.Lon.DataValue));

                    if (multiMarkerCount == 0)
                        OrderMarkersMulti.Add(new MarkerModel(order,
                                                              Enums.MarkerType.
                                                                  MultiPoint));
                }
// add the regular point
                   OrderMarkers.Add(new MarkerModel(order, Enums.MarkerType.Point));
            }

            // With an empty selection no message is sent, so the previous map framing stays as it
            // was.
            if (OrderMarkers.Count > 0)
            {
                SetMapValues();
            }
        }

        #endregion
    }
}
