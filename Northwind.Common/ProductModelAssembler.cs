namespace Northwind.Common
{
    using System;
    using System.Linq;
    using MVVM.Framework;
    using Northwind.Common.NwSvc;
    public class ProductModelAssembler<T>
        where T : ProductModel, new()
    {
        /// <summary>
        /// Builds one model per product in input order; the caller's array is left as it was. An
        /// empty array gives an empty collection, and a null array throws.
        /// </summary>
        internal static SmartObservableCollection<T> AssembleContracts(Product[] froms)
        {
            SmartObservableCollection<T> retVal = new SmartObservableCollection<T>();
            foreach (Product from in froms)
            {
                retVal.Add(AssembleContract(from));
            }
            return retVal;
        }

        /// <summary>
        /// Copies each field straight across with no conversion or checks. A null record throws at
        /// the first read.
        /// </summary>
        internal static T AssembleContract(Product from)
        {
            T retVal = new T();
            retVal.ProductId.DataValue = from.ProductId;
            retVal.ProductName.DataValue = from.ProductName;
            retVal.SupplierId.DataValue = from.SupplierId;
            retVal.CategoryId.DataValue = from.CategoryId;
            retVal.QuantityPerUnit.DataValue = from.QuantityPerUnit;
            retVal.UnitPrice.DataValue = from.UnitPrice;
            retVal.UnitsInStock.DataValue = from.UnitsInStock;
            retVal.UnitsOnOrder.DataValue = from.UnitsOnOrder;
            retVal.ReorderLevel.DataValue = from.ReorderLevel;
            retVal.Discontinued.DataValue = from.Discontinued;
            return retVal;
        }

    }
}
