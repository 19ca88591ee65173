/*
 * Models one product row as ten change-notifying DataWrapper values, each tied to this instance
 * and to a shared PropertyChangedEventArgs for its property. The constructor builds every wrapper
 * first and then records them in the base class's CachedListOfDataWrappers. The property setters
 * are private, so the constructor is the only place a wrapper is attached. Each setter raises
 * PropertyChanged with a shared static args object instead of building a new one.
 */
using System.ComponentModel;
using System.Linq;
using MVVM.Framework;

namespace Northwind.Common
{
    public class ProductModel : BaseEditableValidatingModel
    {
        #region Constructors

        public ProductModel()
        {
            // Each wrapper gets this model as its owner plus the args naming its own property. The
            // static args fields below are initialized before any instance is built, so they are
            // already set here.
            ProductId = new DataWrapper<int?>(this, _productIdChangeArgs);
            ProductName = new DataWrapper<string>(this, _productNameChangeArgs);
            SupplierId = new DataWrapper<int?>(this, _supplierIdChangeArgs);
            CategoryId = new DataWrapper<int?>(this, _categoryIdChangeArgs);
            QuantityPerUnit = new DataWrapper<string>(this, _quantityPerUnitChangeArgs);
            UnitPrice = new DataWrapper<decimal?>(this, _unitPriceChangeArgs);
            UnitsInStock = new DataWrapper<short?>(this, _unitsInStockChangeArgs);
            UnitsOnOrder = new DataWrapper<short?>(this, _unitsOnOrderChangeArgs);
            ReorderLevel = new DataWrapper<short?>(this, _reorderLevelChangeArgs);
            // Discontinued is the only wrapper over a non-nullable type. The identifiers, price
            // and counts all allow null.
            Discontinued = new DataWrapper<bool>(this, _discontinuedChangeArgs);

            // This call comes last so that all ten wrapper properties already hold their wrappers
            // when GetWrapperProperties is handed this instance. A wrapper property added later
            // must be assigned above this line.
            CachedListOfDataWrappers = DataWrapperHelper.GetWrapperProperties<ProductModel>(this).ToList();
        }
        #endregion Constructors

        #region ProductModel properties

        private DataWrapper<int?> _productId;
        public DataWrapper<int?> ProductId
        {
            get { return _productId; }
            // The setter is private and is used only in the constructor, so each property keeps
            // the same wrapper for the object's lifetime. There is no equality check, so every
            // assignment raises PropertyChanged.
            private set
            {
                _productId = value;
                NotifyPropertyChanged(_productIdChangeArgs);
            }
        }

        private DataWrapper<string> _productName;
        public DataWrapper<string> ProductName
        {
            get { return _productName; }
            private set
            {
                _productName = value;
                NotifyPropertyChanged(_productNameChangeArgs);
            }
        }

        private DataWrapper<int?> _supplierId;
        public DataWrapper<int?> SupplierId
        {
            get { return _supplierId; }
            private set
            {
                _supplierId = value;
                NotifyPropertyChanged(_supplierIdChangeArgs);
            }
        }

        private DataWrapper<int?> _categoryId;
        public DataWrapper<int?> CategoryId
        {
            get { return _categoryId; }
            private set
            {
                _categoryId = value;
                NotifyPropertyChanged(_categoryIdChangeArgs);
            }
        }

        private DataWrapper<string> _quantityPerUnit;
        public DataWrapper<string> QuantityPerUnit
        {
            get { return _quantityPerUnit; }
            private set
            {
                _quantityPerUnit = value;
                NotifyPropertyChanged(_quantityPerUnitChangeArgs);
            }
        }

        /// <summary>
        /// The price is a nullable decimal, so amounts stay exact rather than going through binary
        /// floating point.
        /// </summary>
        private DataWrapper<decimal?> _unitPrice;
        public DataWrapper<decimal?> UnitPrice
        {
            get { return _unitPrice; }
            private set
            {
                _unitPrice = value;
                NotifyPropertyChanged(_unitPriceChangeArgs);
            }
        }

        /// <summary>
        /// The stock, on-order and reorder counts are short?, so they hold whole numbers from
        /// -32768 to 32767, or null.
        /// </summary>
        private DataWrapper<short?> _unitsInStock;
        public DataWrapper<short?> UnitsInStock
        {
            get { return _unitsInStock; }
            private set
            {
                _unitsInStock = value;
                NotifyPropertyChanged(_unitsInStockChangeArgs);
            }
        }

        private DataWrapper<short?> _unitsOnOrder;
        public DataWrapper<short?> UnitsOnOrder
        {
            get { return _unitsOnOrder; }
            private set
            {
                _unitsOnOrder = value;
                NotifyPropertyChanged(_unitsOnOrderChangeArgs);
            }
        }

        private DataWrapper<short?> _reorderLevel;
        public DataWrapper<short?> ReorderLevel
        {
            get { return _reorderLevel; }
            private set
            {
                _reorderLevel = value;
                NotifyPropertyChanged(_reorderLevelChangeArgs);
            }
        }

        private DataWrapper<bool> _discontinued;
        /// <summary>
        /// Discontinued follows the same pattern as the other properties: one wrapper is stored and
        /// its change is announced with the matching static args.
        /// </summary>
        public DataWrapper<bool> Discontinued
        {
            get { return _discontinued; }
            private set
            {
                _discontinued = value;
                NotifyPropertyChanged(_discontinuedChangeArgs);
            }
        }

        #endregion ProductModel properties

        /// <summary>
        /// Each args object is created once per type and shared by every ProductModel instance. It
        /// is built from a lambda that selects the property, so it refers to the property itself
        /// rather than to a hand-typed string. A new property needs its own field here, and that
        /// field must be passed both to its wrapper and to its setter.
        /// </summary>
        private static PropertyChangedEventArgs _productIdChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.ProductId);
        private static PropertyChangedEventArgs _productNameChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.ProductName);
        private static PropertyChangedEventArgs _supplierIdChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.SupplierId);
        private static PropertyChangedEventArgs _categoryIdChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.CategoryId);
        private static PropertyChangedEventArgs _quantityPerUnitChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.QuantityPerUnit);
        private static PropertyChangedEventArgs _unitPriceChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.UnitPrice);
        private static PropertyChangedEventArgs _unitsInStockChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.UnitsInStock);
        private static PropertyChangedEventArgs _unitsOnOrderChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.UnitsOnOrder);
        private static PropertyChangedEventArgs _reorderLevelChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.ReorderLevel);
        private static PropertyChangedEventArgs _discontinuedChangeArgs =
            ObservableHelper.CreateArgs<ProductModel>(x => x.Discontinued);

    }


}
