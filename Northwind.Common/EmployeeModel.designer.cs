namespace Northwind.Common
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using MVVM.Framework;
    public class EmployeeModel : BaseEditableValidatingModel
    {
        #region [ Property Storage ]
        private DataWrapper<Int32?> _employeeId;
        private DataWrapper<String> _lastName;
        private DataWrapper<String> _firstName;
        private DataWrapper<String> _title;
        private DataWrapper<String> _titleOfCourtesy;
        private DataWrapper<DateTime?> _birthDate;
        private DataWrapper<DateTime?> _hireDate;
        private DataWrapper<String> _address;
        private DataWrapper<String> _city;
        private DataWrapper<String> _region;
        private DataWrapper<String> _postalCode;
        private DataWrapper<String> _country;
        private DataWrapper<String> _homePhone;
        private DataWrapper<String> _extension;
        private DataWrapper<Byte[]> _photo;
        private DataWrapper<String> _notes;
        private DataWrapper<Int32?> _reportsTo;
        private DataWrapper<String> _photoPath;
        private DataWrapper<EmployeeModel> _manager;
        private DataWrapper<String> _fullName;
        #endregion
        public EmployeeModel()
        :base()
        {
            this.EmployeeId = new DataWrapper<Nullable<Int32>>(this, _employeeIdChangeArgs);
            this.LastName = new DataWrapper<String>(this, _lastNameChangeArgs);
            this.FirstName = new DataWrapper<String>(this, _firstNameChangeArgs);
            this.Title = new DataWrapper<String>(this, _titleChangeArgs);
            this.TitleOfCourtesy = new DataWrapper<String>(this, _titleOfCourtesyChangeArgs);
            this.BirthDate = new DataWrapper<Nullable<DateTime>>(this, _birthDateChangeArgs);
            this.HireDate = new DataWrapper<Nullable<DateTime>>(this, _hireDateChangeArgs);
            this.Address = new DataWrapper<String>(this, _addressChangeArgs);
            this.City = new DataWrapper<String>(this, _cityChangeArgs);
            this.Region = new DataWrapper<String>(this, _regionChangeArgs);
            this.PostalCode = new DataWrapper<String>(this, _postalCodeChangeArgs);
            this.Country = new DataWrapper<String>(this, _countryChangeArgs);
            this.HomePhone = new DataWrapper<String>(this, _homePhoneChangeArgs);
            this.Extension = new DataWrapper<String>(this, _extensionChangeArgs);
            this.Photo = new DataWrapper<Byte[]>(this, _photoChangeArgs);
            this.Notes = new DataWrapper<String>(this, _notesChangeArgs);
            this.ReportsTo = new DataWrapper<Nullable<Int32>>(this, _reportsToChangeArgs);
            this.PhotoPath = new DataWrapper<String>(this, _photoPathChangeArgs);
            this.Manager = new DataWrapper<EmployeeModel>(this, _managerChangeArgs);
            this.FullName = new DataWrapper<String>(this, _fullNameChangeArgs);
            CachedListOfDataWrappers = this.GetWrapperProperties<EmployeeModel>().ToList();
        }

        #region [ Properties ]
        public DataWrapper<Int32?> EmployeeId
        {
            get { return _employeeId; }
            private set
            {
                _employeeId = value;
                NotifyPropertyChanged(_employeeIdChangeArgs);
            }
        }

        public DataWrapper<String> LastName
        {
            get { return _lastName; }
            private set
            {
                _lastName = value;
                NotifyPropertyChanged(_lastNameChangeArgs);
            }
        }

        public DataWrapper<String> FirstName
        {
            get { return _firstName; }
            private set
            {
                _firstName = value;
                NotifyPropertyChanged(_firstNameChangeArgs);
            }
        }

        public DataWrapper<String> Title
        {
            get { return _title; }
            private set
            {
                _title = value;
                NotifyPropertyChanged(_titleChangeArgs);
            }
        }

        public DataWrapper<String> TitleOfCourtesy
        {
            get { return _titleOfCourtesy; }
            private set
            {
                _titleOfCourtesy = value;
                NotifyPropertyChanged(_titleOfCourtesyChangeArgs);
            }
        }

        public DataWrapper<DateTime?> BirthDate
        {
            get { return _birthDate; }
            private set
            {
                _birthDate = value;
                NotifyPropertyChanged(_birthDateChangeArgs);
            }
        }

        public DataWrapper<DateTime?> HireDate
        {
            get { return _hireDate; }
            private set
            {
                _hireDate = value;
                NotifyPropertyChanged(_hireDateChangeArgs);
            }
        }

        public DataWrapper<String> Address
        {
            get { return _address; }
            private set
            {
                _address = value;
                NotifyPropertyChanged(_addressChangeArgs);
            }
        }

        public DataWrapper<String> City
        {
            get { return _city; }
            private set
            {
                _city = value;
                NotifyPropertyChanged(_cityChangeArgs);
            }
        }

        public DataWrapper<String> Region
        {
            get { return _region; }
            private set
            {
                _region = value;
                NotifyPropertyChanged(_regionChangeArgs);
            }
        }

        public DataWrapper<String> PostalCode
        {
            get { return _postalCode; }
            private set
            {
                _postalCode = value;
                NotifyPropertyChanged(_postalCodeChangeArgs);
            }
        }

        public DataWrapper<String> Country
        {
            get { return _country; }
            private set
            {
                _country = value;
                NotifyPropertyChanged(_countryChangeArgs);
            }
        }

        public DataWrapper<String> HomePhone
        {
            get { return _homePhone; }
            private set
            {
                _homePhone = value;
                NotifyPropertyChanged(_homePhoneChangeArgs);
            }
        }

        public DataWrapper<String> Extension
        {
            get { return _extension; }
            private set
            {
                _extension = value;
                NotifyPropertyChanged(_extensionChangeArgs);
            }
        }

        public DataWrapper<Byte[]> Photo
        {
            get { return _photo; }
            private set
            {
                _photo = value;
                NotifyPropertyChanged(_photoChangeArgs);
            }
        }

        public DataWrapper<String> Notes
        {
            get { return _notes; }
            private set
            {
                _notes = value;
                NotifyPropertyChanged(_notesChangeArgs);
            }
        }

        public DataWrapper<Int32?> ReportsTo
        {
            get { return _reportsTo; }
            private set
            {
                _reportsTo = value;
                NotifyPropertyChanged(_reportsToChangeArgs);
            }
        }

        public DataWrapper<String> PhotoPath
        {
            get { return _photoPath; }
            private set
            {
                _photoPath = value;
                NotifyPropertyChanged(_photoPathChangeArgs);
            }
        }

        public DataWrapper<EmployeeModel> Manager
        {
            get { return _manager; }
            private set
            {
                _manager = value;
                NotifyPropertyChanged(_managerChangeArgs);
            }
        }

        public DataWrapper<String> FullName
        {
            get { return _fullName; }
            private set
            {
                _fullName = value;
                NotifyPropertyChanged(_fullNameChangeArgs);
            }
        }

        #endregion
        #region [ PropertyChangeArgs Storage ]
        static PropertyChangedEventArgs _employeeIdChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.EmployeeId);
        static PropertyChangedEventArgs _lastNameChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.LastName);
        static PropertyChangedEventArgs _firstNameChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.FirstName);
        static PropertyChangedEventArgs _titleChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.Title);
        static PropertyChangedEventArgs _titleOfCourtesyChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.TitleOfCourtesy);
        static PropertyChangedEventArgs _birthDateChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.BirthDate);
        static PropertyChangedEventArgs _hireDateChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.HireDate);
        static PropertyChangedEventArgs _addressChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.Address);
        static PropertyChangedEventArgs _cityChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.City);
        static PropertyChangedEventArgs _regionChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.Region);
        static PropertyChangedEventArgs _postalCodeChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.PostalCode);
        static PropertyChangedEventArgs _countryChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.Country);
        static PropertyChangedEventArgs _homePhoneChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.HomePhone);
        static PropertyChangedEventArgs _extensionChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.Extension);
        static PropertyChangedEventArgs _photoChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.Photo);
        static PropertyChangedEventArgs _notesChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.Notes);
        static PropertyChangedEventArgs _reportsToChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.ReportsTo);
        static PropertyChangedEventArgs _photoPathChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.PhotoPath);
        static PropertyChangedEventArgs _managerChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.Manager);
        static PropertyChangedEventArgs _fullNameChangeArgs = ObservableHelper.CreateArgs<EmployeeModel>(x => x.FullName);
        #endregion
    }
}
