/*
 * Copies OrderStatusId and OrderStatusValue from service records into new T models, singly or as
 * an observable collection in array order.
 */
using System.Linq;
using Northwind.Common.NwSvc;
using MVVM.Framework;

namespace Northwind.Common {
    public class OrderStatusModelAssembler<T> where T : OrderStatusModel, new() {
        //
        // FROM METHODS
        //
        internal static SmartObservableCollection<T> AssembleContracts(OrderStatus[] froms) {
            SmartObservableCollection<T> retVals = new SmartObservableCollection<T>();

            // A null array throws when enumerated, and an empty one yields an empty collection.
            foreach (OrderStatus from in froms) {
                retVals.Add(AssembleContract(from));
            }

            return retVals;
        }
        internal static T AssembleContract(OrderStatus from) {
            T to = new T();
            to.OrderStatusId.DataValue = from.OrderStatusId;
            to.OrderStatusValue.DataValue = from.OrderStatusValue;

            return to;
        }
    }
}
