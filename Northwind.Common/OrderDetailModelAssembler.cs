/*
 * Turns service OrderDetail records into observable detail models, copying the scalar fields and,
 * when present, a nested product model built by ProductModelAssembler.
 */
namespace Northwind.Common
{
    using System;
    using System.Linq;
    using MVVM.Framework;
    using Northwind.Common.NwSvc;
    public class OrderDetailModelAssembler<T>
        where T : OrderDetailModel, new()
    {
        /// <summary>
        /// Keeps the input order and leaves the caller's array as it was. An empty array yields an
        /// empty collection.
        /// </summary>
        internal static SmartObservableCollection<T> AssembleContracts(OrderDetail[] froms)
        {
            SmartObservableCollection<T> retVal = new SmartObservableCollection<T>();
            // A null array throws here, because foreach dereferences it.
            foreach (OrderDetail from in froms)
            {
                retVal.Add(AssembleContract(from));
            }
            return retVal;
        }

        /// <summary>
        /// Creates T through the parameterless constructor the where clause requires, then fills
        /// each wrapper's DataValue; a null from throws on first access.
        /// </summary>
        internal static T AssembleContract(OrderDetail from)
        {
            T retVal = new T();
            retVal.OrderId.DataValue = from.OrderId;
            retVal.ProductId.DataValue = from.ProductId;
            retVal.UnitPrice.DataValue = from.UnitPrice;
            retVal.Quantity.DataValue = from.Quantity;
            retVal.Discount.DataValue = from.Discount;
            // Without a product, the Product property keeps whatever new T() set.
            if (from.Product != null)
            {
                retVal.Product = ProductModelAssembler<ProductModel>.AssembleContract(from.Product);
            }
            return retVal;
        }

    }
}
