/*
 * Turns service Shipper contracts into ShipperModel instances, or a subclass T, by copying three
 * fields into each model's wrappers.
 */
using System;
using System.Linq;
using MVVM.Framework;
namespace Northwind.Common
{
    internal static class ShipperModelAssembler<T> where T : ShipperModel, new()
    {
        /// <summary>
        /// One model is built per element, in order; an empty array gives an empty collection, and
        /// a null array throws at the foreach.
        /// </summary>
        internal static SmartObservableCollection<T> AssembleContracts(NwSvc.Shipper[] froms)
        {
            SmartObservableCollection<T> returnVal = new SmartObservableCollection<T>();
            foreach (NwSvc.Shipper from in froms)
            {
                returnVal.Add(AssembleContract(from));
            }
            return returnVal;
        }
        /// <summary>
        /// Only DataValue is written, so T's parameterless constructor must already have created
        /// these wrappers.
        /// </summary>
        internal static T AssembleContract(NwSvc.Shipper from)
        {
            T myShipper = new T();

            myShipper.ShipperId.DataValue = from.ShipperId;
            myShipper.CompanyName.DataValue = from.CompanyName;
            myShipper.Phone.DataValue = from.Phone;

            return myShipper;
        }

    }
}
