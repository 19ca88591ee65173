/*
 * Holds one order as a set of DataWrapper fields, plus related models, a detail collection and a
 * selection flag. Each wrapper is bound to this model and to a change-args object that is created
 * once for the whole type. The static constructor builds those args before any instance exists.
 * The instance constructor can then hand them to each wrapper, and the private setters can raise
 * notifications with them. After creating the wrappers, the constructor stores the list from
 * GetWrapperProperties in the inherited CachedListOfDataWrappers.
 */
using System;
using System.Linq;
using MVVM.Framework;
using System.ComponentModel;
using Northwind.Common.NwSvc;

namespace Northwind.Common {
    public class OrderModel : BaseEditableValidatingModel {
        /// <summary>
        /// There is one wrapper per order column. Each is created in the instance constructor, and
        /// the references are replaced only there, so a wrapper obtained from a property stays the
        /// same object for the model's lifetime.
        /// </summary>
        private DataWrapper<int?> _orderId;
        private DataWrapper<string> _customerId;
        private DataWrapper<int?> _employeeId;
        private DataWrapper<DateTime?> _orderDate;
        private DataWrapper<DateTime?> _requiredDate;
        private DataWrapper<DateTime?> _shippedDate;
        private DataWrapper<decimal?> _freight;
        private DataWrapper<int?> _shipVia;
        private DataWrapper<string> _shipName;
        private DataWrapper<string> _shipAddress;
        private DataWrapper<string> _shipCity;
        private DataWrapper<string> _shipRegion;
        private DataWrapper<string> _shipPostalCode;
        private DataWrapper<string> _shipCountry;
        private DataWrapper<short> _orderStatusId;
        private DataWrapper<float?> _lat;
        private DataWrapper<float?> _lon;

        /// <summary>
        /// These are shared by all instances, so one args object per property is reused for every
        /// notification instead of allocating a new one each time. They are null until the static
        /// constructor runs.
        /// </summary>
        private static PropertyChangedEventArgs _orderIdChangeArgs;
        private static PropertyChangedEventArgs _customerIdChangeArgs;
        private static PropertyChangedEventArgs _employeeIdChangeArgs;
        private static PropertyChangedEventArgs _orderDateChangeArgs;
        private static PropertyChangedEventArgs _requiredDateChangeArgs;
        private static PropertyChangedEventArgs _shippedDateChangeArgs;
        private static PropertyChangedEventArgs _freightChangeArgs;
        private static PropertyChangedEventArgs _shipViaChangeArgs;
        private static PropertyChangedEventArgs _shipNameChangeArgs;
        private static PropertyChangedEventArgs _shipAddressChangeArgs;
        private static PropertyChangedEventArgs _shipCityChangeArgs;
        private static PropertyChangedEventArgs _shipRegionChangeArgs;
        private static PropertyChangedEventArgs _shipPostalCodeChangeArgs;
        private static PropertyChangedEventArgs _shipCountryChangeArgs;
        private static PropertyChangedEventArgs _orderStatusIdChangeArgs;
        private static PropertyChangedEventArgs _latChangeArgs;
        private static PropertyChangedEventArgs _lonChangeArgs;

        /// <summary>
        /// Kept as a plain bool rather than a DataWrapper, with its own change check in IsSelected.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// All wrappers are assigned before the call to GetWrapperProperties, so every wrapper
        /// property is non-null when that list is taken. The list is not rebuilt elsewhere in this
        /// class.
        /// </summary>
        public OrderModel() {
            this.OrderId = new DataWrapper<int?>(this, _orderIdChangeArgs);
            this.CustomerId = new DataWrapper<string>(this, _customerIdChangeArgs);
            this.EmployeeId = new DataWrapper<int?>(this, _employeeIdChangeArgs);
            this.OrderDate = new DataWrapper<DateTime?>(this, _orderDateChangeArgs);
            this.RequiredDate = new DataWrapper<DateTime?>(this, _requiredDateChangeArgs);
            this.ShippedDate = new DataWrapper<DateTime?>(this, _shippedDateChangeArgs);
            this.Freight = new DataWrapper<decimal?>(this, _freightChangeArgs);
            this.ShipVia = new DataWrapper<int?>(this, _shipViaChangeArgs);
            this.ShipName = new DataWrapper<string>(this, _shipNameChangeArgs);
            this.ShipAddress = new DataWrapper<string>(this, _shipAddressChangeArgs);
            this.ShipCity = new DataWrapper<string>(this, _shipCityChangeArgs);
            this.ShipRegion = new DataWrapper<string>(this, _shipRegionChangeArgs);
            this.ShipPostalCode = new DataWrapper<string>(this, _shipPostalCodeChangeArgs);
            this.ShipCountry = new DataWrapper<string>(this, _shipCountryChangeArgs);
            this.OrderStatusId = new DataWrapper<short>(this, _orderStatusIdChangeArgs);
            this.Lat = new DataWrapper<float?>(this, _latChangeArgs);
            this.Lon = new DataWrapper<float?>(this, _lonChangeArgs);
            // Created here and settable only privately, so OrderDetails is never null after
            // construction and starts empty.
            this.OrderDetails = new SmartObservableCollection<OrderDetailModel>();

            // ToList materializes the sequence once, so later reads of the cache do not re-run the
            // query.
            this.CachedListOfDataWrappers = this.GetWrapperProperties<OrderModel>().ToList();
        }
        /// <summary>
        /// The runtime runs this before the first instance constructor, so the args passed to each
        /// wrapper and setter are never null. Each lambda selects the property the args stand for;
        /// for example, x =&gt; x.Freight produces the args used by the Freight setter and its
        /// wrapper.
        /// </summary>
        static OrderModel() {
            OrderModel._orderIdChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.OrderId);
            OrderModel._customerIdChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.CustomerId);
            OrderModel._employeeIdChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.EmployeeId);
            OrderModel._orderDateChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.OrderDate);
            OrderModel._requiredDateChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.RequiredDate);
            OrderModel._shippedDateChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.ShippedDate);
            OrderModel._freightChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.Freight);
            OrderModel._shipViaChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.ShipVia);
            OrderModel._shipNameChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.ShipName);
            OrderModel._shipAddressChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.ShipAddress);
            OrderModel._shipCityChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.ShipCity);
            OrderModel._shipRegionChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.ShipRegion);
            OrderModel._shipPostalCodeChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.ShipPostalCode);
            OrderModel._shipCountryChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.ShipCountry);
            OrderModel._orderStatusIdChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.OrderStatusId);
            OrderModel._latChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.Lat);
            OrderModel._lonChangeArgs = ObservableHelper.CreateArgs<OrderModel>(x => x.Lon);
        }

        //
        // Public properties
        //
        public DataWrapper<int?> OrderId {
            get { return _orderId; }
            // Private setters are called only from the instance constructor. Each assignment
            // raises a change notification with the cached args without comparing old and new
            // values. Every other wrapper property below follows the same pattern.
            private set {
                _orderId = value;

                this.NotifyPropertyChanged(_orderIdChangeArgs);
            }
        }
        public DataWrapper<string> CustomerId {
            get { return _customerId; }
            private set {
                _customerId = value;

                this.NotifyPropertyChanged(_customerIdChangeArgs);
            }
        }
        public DataWrapper<int?> EmployeeId {
            get { return _employeeId; }
            private set {
                _employeeId = value;

                this.NotifyPropertyChanged(_employeeIdChangeArgs);
            }
        }
        public DataWrapper<DateTime?> OrderDate {
            get { return _orderDate; }
            private set {
                _orderDate = value;

                this.NotifyPropertyChanged(_orderDateChangeArgs);
            }
        }
        public DataWrapper<DateTime?> RequiredDate {
            get { return _requiredDate; }
            private set {
                _requiredDate = value;

                this.NotifyPropertyChanged(_requiredDateChangeArgs);
            }
        }
        public DataWrapper<DateTime?> ShippedDate {
            get { return _shippedDate; }
            private set {
                _shippedDate = value;

                this.NotifyPropertyChanged(_shippedDateChangeArgs);
            }
        }
        public DataWrapper<decimal?> Freight {
            get { return _freight; }
            private set {
                _freight = value;

                this.NotifyPropertyChanged(_freightChangeArgs);
            }
        }
        public DataWrapper<int?> ShipVia {
            get { return _shipVia; }
            private set {
                _shipVia = value;

                this.NotifyPropertyChanged(_shipViaChangeArgs);
            }
        }
        public DataWrapper<string> ShipName {
            get { return _shipName; }
            private set {
                _shipName = value;

                this.NotifyPropertyChanged(_shipNameChangeArgs);
            }
        }
        public DataWrapper<string> ShipAddress {
            get { return _shipAddress; }
            private set {
                _shipAddress = value;

                this.NotifyPropertyChanged(_shipAddressChangeArgs);
            }
        }
        public DataWrapper<string> ShipCity {
            get { return _shipCity; }
            private set {
                _shipCity = value;

                this.NotifyPropertyChanged(_shipCityChangeArgs);
            }
        }
        public DataWrapper<string> ShipRegion {
            get { return _shipRegion; }
            private set {
                _shipRegion = value;

                this.NotifyPropertyChanged(_shipRegionChangeArgs);
            }
        }
        public DataWrapper<string> ShipPostalCode {
            get { return _shipPostalCode; }
            private set {
                _shipPostalCode = value;

                this.NotifyPropertyChanged(_shipPostalCodeChangeArgs);
            }
        }
        public DataWrapper<string> ShipCountry {
            get { return _shipCountry; }
            private set {
                _shipCountry = value;

                this.NotifyPropertyChanged(_shipCountryChangeArgs);
            }
        }
        /// <summary>
        /// Unlike the other numeric columns, this wrapper holds a non-nullable short, so it cannot
        /// represent a missing status id.
        /// </summary>
        public DataWrapper<short> OrderStatusId {
            get { return _orderStatusId; }
            private set {
                _orderStatusId = value;

                this.NotifyPropertyChanged(_orderStatusIdChangeArgs);
            }
        }
        /// <summary>
        /// Lat and Lon use nullable float, so either can be absent independently of the other.
        /// </summary>
        public DataWrapper<float?> Lat {
            get { return _lat; }
            private set {
                _lat = value;

                this.NotifyPropertyChanged(_latChangeArgs);
            }
        }
        public DataWrapper<float?> Lon {
            get { return _lon; }
            private set {
                _lon = value;

                this.NotifyPropertyChanged(_lonChangeArgs);
            }
        }

        /// <summary>
        /// Index and the four related models are plain auto-properties. Setting them raises no
        /// change notification, unlike the wrapper properties and IsSelected.
        /// </summary>
        public int Index { get; set; }

        public ShipperModel Shipper { get; set; }
        public OrderStatusModel OrderStatus { get; set; }
        public EmployeeModel Employee { get; set; }
        public CustomerModel Customer { get; set; }

        /// <summary>
        /// The reference cannot be replaced from outside, so callers change the contents of the
        /// existing collection rather than swapping it.
        /// </summary>
        public SmartObservableCollection<OrderDetailModel> OrderDetails { get; private set; }

        public bool IsSelected {
            get { return _isSelected; }
            set {
                // Assigning the current value again is ignored, so bindings are not notified when
                // nothing changed; for example, setting true twice raises one notification.
                if (_isSelected != value) {
                    _isSelected = value;
                    // Unlike the wrapper setters, this builds the property name from an expression
                    // on each change instead of using cached args.
                    this.NotifyPropertyChanged(ReflectionUtility.GetPropertyName<bool>(() => this.IsSelected));
                }
            }
        }
    }
}
