using System.ComponentModel;
using System.Linq;
using MVVM.Framework;

namespace Northwind.Common
{
    /// <summary>
    /// Class which models a table created from the Entitity Framework
    /// called Shipper
    /// </summary>
    public class ShipperModel : BaseEditableValidatingModel
    {
        #region Constructors

        /// <summary>
        /// Constructor performs the following actions
        /// 1) Instantiates the wrappers using the PropertyExposer (from base class)
        ///    and PropertyChangedEventArgs for the property being wrapped
        /// 2) Adds the wrappers to a cached list of DataWrapper(s)
        /// </summary>

        public ShipperModel()
        {
            // Instantiates the wrappers using the PropertyExposer (from base class) and 
            // PropertyChangedEventArgs for the property being wrapped
            ShipperId = new DataWrapper<int?>(this, _shipperIdChangeArgs);
            // Each wrapper gets the same static args instance that its property setter raises.
            CompanyName = new DataWrapper<string>(this, _companyNameChangeArgs);
            // Keep this as the last wrapper assignment, because the cached list is built next and
            // reads every wrapper property.
            Phone = new DataWrapper<string>(this, _phoneChangeArgs);

            // Adds the wrappers to a cached list of DataWrapper(s)  
            CachedListOfDataWrappers = DataWrapperHelper.GetWrapperProperties<ShipperModel>(this).ToList();
        }
        #endregion Constructors

        #region ShipperModel properties

        /// <summary>
        /// _shipperId
        /// </summary>
        private DataWrapper<int?> _shipperId;
        /// <summary>
        /// The private setter means wrappers are replaced only inside this class. It raises the
        /// notification on every assignment, with no equality check.
        /// </summary>
        public DataWrapper<int?> ShipperId
        {
            get { return _shipperId; }
            private set
            {
                _shipperId = value;
                NotifyPropertyChanged(_shipperIdChangeArgs);
            }
        }

        /// <summary>
        /// _companyName
        /// </summary>
        private DataWrapper<string> _companyName;
        public DataWrapper<string> CompanyName
        {
            get { return _companyName; }
            private set
            {
                _companyName = value;
                NotifyPropertyChanged(_companyNameChangeArgs);
            }
        }

        /// <summary>
        /// _phone
        /// </summary>
        private DataWrapper<string> _phone;
        public DataWrapper<string> Phone
        {
            get { return _phone; }
            private set
            {
                _phone = value;
                NotifyPropertyChanged(_phoneChangeArgs);
            }
        }

        #endregion ShipperModel properties

        #region PropertyChangedEventArgs

        /// <summary>
        /// Built once per type and shared by every instance. Static initializers run before any
        /// constructor, so these exist when the wrappers are created.
        /// </summary>
        private static PropertyChangedEventArgs _shipperIdChangeArgs =
            ObservableHelper.CreateArgs<ShipperModel>(x => x.ShipperId);
        private static PropertyChangedEventArgs _companyNameChangeArgs =
            ObservableHelper.CreateArgs<ShipperModel>(x => x.CompanyName);
        private static PropertyChangedEventArgs _phoneChangeArgs =
            ObservableHelper.CreateArgs<ShipperModel>(x => x.Phone);

        #endregion PropertyChangedEventArgs


    }

}
