/*
 * Wraps one customer record for data binding: each of its eleven string fields lives in a
 * DataWrapper that the constructor creates once, and each property raises change notification with
 * event args built once per type. CustomerModelAssembler turns service Customer contracts into
 * these models by creating a model and writing each contract field into the matching wrapper's
 * DataValue, and AssembleContracts does this for a whole array. NWClientService calls it when a
 * customer request completes. IsSelected is a plain flag kept beside the wrappers.
 */
using System;
using System.Linq;
using MVVM.Framework;
using System.ComponentModel;
namespace Northwind.Common
{
    /// <summary>
    /// CachedListOfDataWrappers, set at the end of the constructor, is not declared here, so it
    /// belongs to the base class.
    /// </summary>
    public class CustomerModel : BaseEditableValidatingModel
    {

        #region Eventargs
        /// <summary>
        /// These are static, so they are built once per type and shared by every instance. The same
        /// object goes to both the wrapper and the property setter, so both report the change under
        /// the same property name.
        /// </summary>
        private static PropertyChangedEventArgs _customerIdChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.CustomerId);
        private static PropertyChangedEventArgs _companyNameChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.CompanyName);
        private static PropertyChangedEventArgs _contactNameChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.ContactName);
        private static PropertyChangedEventArgs _contactTitleChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.ContactTitle);
        private static PropertyChangedEventArgs _addressChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.Address);
        private static PropertyChangedEventArgs _cityChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.City);
        private static PropertyChangedEventArgs _regionChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.Region);
        private static PropertyChangedEventArgs _postalCodeChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.PostalCode);
        private static PropertyChangedEventArgs _countryChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.Country);
        private static PropertyChangedEventArgs _phoneChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.Phone);
        private static PropertyChangedEventArgs _faxChangeArgs = ObservableHelper.CreateArgs<CustomerModel>(x => x.Fax);
        #endregion

        public CustomerModel()
        {

            // Each wrapper gets this model and the args of its own property; passing another
            // property's args would report changes under the wrong name.
            CustomerId = new DataWrapper<string>(this, _customerIdChangeArgs);
            CompanyName = new DataWrapper<string>(this, _companyNameChangeArgs);
            ContactName = new DataWrapper<string>(this, _contactNameChangeArgs);
            ContactTitle = new DataWrapper<string>(this, _contactTitleChangeArgs);
            Address = new DataWrapper<string>(this, _addressChangeArgs);
            City = new DataWrapper<string>(this, _cityChangeArgs);
            Region = new DataWrapper<string>(this, _regionChangeArgs);
            PostalCode = new DataWrapper<string>(this, _postalCodeChangeArgs);
            Country = new DataWrapper<string>(this, _countryChangeArgs);
            Phone = new DataWrapper<string>(this, _phoneChangeArgs);
            Fax = new DataWrapper<string>(this, _faxChangeArgs);


            // This must stay after every wrapper assignment so that the list built from the
            // properties sees all eleven wrappers; a new wrapper property has to be assigned above
            // this line.
            this.CachedListOfDataWrappers = this.GetWrapperProperties<CustomerModel>().ToList();
        }

        #region Value Embeds

        /// <summary>
        /// The wrapper instance is fixed once the constructor has run, because the setter is
        /// private; callers change the value through DataValue, as the assembler does.
        /// </summary>
        public DataWrapper<string> CustomerId
        {
            get
            {
                return _customerId;
            }

            // This raises notification on every assignment without comparing the old and new
            // values, unlike IsSelected.
            private set
            {
                _customerId = value;
                NotifyPropertyChanged(_customerIdChangeArgs);
            }
        }

        public DataWrapper<string> CompanyName
        {
            get
            {
                return _companyName;
            }

            private set
            {
                _companyName = value;
                NotifyPropertyChanged(_companyNameChangeArgs);
            }
        }

        public DataWrapper<string> ContactName
        {
            get
            {
                return _contactName;
            }

            private set
            {
                _contactName = value;
                NotifyPropertyChanged(_contactNameChangeArgs);
            }
        }

        public DataWrapper<string> ContactTitle
        {
            get
            {
                return _contactTitle;
            }

            private set
            {
                _contactTitle = value;
                NotifyPropertyChanged(_contactTitleChangeArgs);
            }
        }

        public DataWrapper<string> Address
        {
            get
            {
                return _address;
            }

            private set
            {
                _address = value;
                NotifyPropertyChanged(_addressChangeArgs);
            }
        }

        public DataWrapper<string> City
        {
            get
            {
                return _city;
            }

            private set
            {
                _city = value;
                NotifyPropertyChanged(_cityChangeArgs);
            }
        }

        public DataWrapper<string> Region
        {
            get
            {
                return _region;
            }

            private set
            {
                _region = value;
                NotifyPropertyChanged(_regionChangeArgs);
            }
        }

        public DataWrapper<string> PostalCode
        {
            get
            {
                return _postalCode;
            }

            private set
            {
                _postalCode = value;
                NotifyPropertyChanged(_postalCodeChangeArgs);
            }
        }

        public DataWrapper<string> Country
        {
            get
            {
                return _country;
            }

            private set
            {
                _country = value;
                NotifyPropertyChanged(_countryChangeArgs);
            }
        }

        public DataWrapper<string> Phone
        {
            get
            {
                return _phone;
            }

            private set
            {
                _phone = value;
                NotifyPropertyChanged(_phoneChangeArgs);
            }
        }

        public DataWrapper<string> Fax
        {
            get
            {
                return _fax;
            }

            private set
            {
                _fax = value;
                NotifyPropertyChanged(_faxChangeArgs);
            }
        }

        #endregion

        #region Local Data

        /// <summary>
        /// These stay null only until the constructor assigns them.
        /// </summary>
        private DataWrapper<string> _customerId;
        private DataWrapper<string> _companyName;
        private DataWrapper<string> _contactName;
        private DataWrapper<string> _contactTitle;
        private DataWrapper<string> _address;
        private DataWrapper<string> _city;
        private DataWrapper<string> _region;
        private DataWrapper<string> _postalCode;
        private DataWrapper<string> _country;
        private DataWrapper<string> _phone;
        private DataWrapper<string> _fax;

        private bool _isSelected;
        /// <summary>
        /// This is kept as a plain bool rather than a DataWrapper, with its own backing field.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // The equality check means that assigning the current value raises no
                // notification.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    // The name is taken from the lambda on each change rather than from cached
                    // args.
                    NotifyPropertyChanged(ReflectionUtility.GetPropertyName(() => IsSelected));
                }
            }
        }
        #endregion
    }

    internal static class CustomerModelAssembler<T> where T : CustomerModel, new()
    {
        /// <summary>
        /// This builds one model per contract, in array order, and an empty array gives an empty
        /// collection. A null array throws at the foreach, which is why NWClientService substitutes
        /// an empty collection instead of calling this when Customers is null.
        /// </summary>
        internal static SmartObservableCollection<T> AssembleContracts(NwSvc.Customer[] froms)
        {
            SmartObservableCollection<T> returnVal = new SmartObservableCollection<T>();
            foreach (NwSvc.Customer from in froms)
            {
                returnVal.Add(AssembleContract(from));
            }
            return returnVal;
        }
        /// <summary>
        /// The new() constraint lets this build CustomerModel or any subclass with a parameterless
        /// constructor. That constructor has already created the wrappers, so only their DataValue
        /// is written here. Contract values, nulls included, are copied as they are.
        /// </summary>
        internal static T AssembleContract(NwSvc.Customer from)
        {
            T myCustomer = new T();
            myCustomer.CustomerId.DataValue = from.CustomerId;
            myCustomer.CompanyName.DataValue = from.CompanyName;
            myCustomer.ContactName.DataValue = from.ContactName;
            myCustomer.ContactTitle.DataValue = from.ContactTitle;
            myCustomer.Address.DataValue= from.Address;
            myCustomer.City.DataValue= from.City;
            myCustomer.Region.DataValue= from.Region;
            myCustomer.PostalCode.DataValue= from.PostalCode;
            myCustomer.Country.DataValue= from.Country;
            myCustomer.Phone.DataValue= from.Phone;
            myCustomer.Fax.DataValue= from.Fax;

            return myCustomer;
        }
    }
}
