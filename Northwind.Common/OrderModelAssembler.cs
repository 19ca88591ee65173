/*
 * Turns service Order objects into OrderModel instances of type T. AssembleContract copies each
 * scalar field into the matching wrapper's DataValue, then builds the shipper, status, details,
 * customer and employee models through their own assemblers. A nested part stays untouched when
 * the source holds null for it. AssembleContracts maps an array, in order, into one
 * SmartObservableCollection.
 */
using MVVM.Framework;
using System.Linq;
using Northwind.Common.NwSvc;
using System.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Northwind.Common
{
  //  A static class, so we don't need to create an instance of it in the ViewModel. We's
  //  just use the static methods like, OrderModelAssembler.AssembleContracts(froms).
  internal static class OrderModelAssembler<T>
    where T : OrderModel, new()

  {
    /// <summary>
    /// froms must not be null; an empty array yields an empty collection, and the output keeps the
    /// input order.
    /// </summary>
    internal static SmartObservableCollection<T> AssembleContracts(Order[] froms)
    {
      SmartObservableCollection<T> tos = new SmartObservableCollection<T>();
      foreach (Order from in froms)
      {
        tos.Add(AssembleContract(from));
      }
      return tos;
    }

    internal static T AssembleContract(Order from)
    {
      //  The new() instance of T must be created here from the static nature of the class.
      T to = new T();
      // Only DataValue is written, so the wrappers that T's constructor created stay in place.
      to.OrderId.DataValue = from.OrderId;
      to.CustomerId.DataValue = from.CustomerId;
      to.EmployeeId.DataValue = from.EmployeeId;
      to.OrderDate.DataValue = from.OrderDate;
      to.RequiredDate.DataValue = from.RequiredDate;
      to.ShippedDate.DataValue = from.ShippedDate;
      to.ShipVia.DataValue = from.ShipVia;
      to.Freight.DataValue = from.Freight;
      to.ShipName.DataValue = from.ShipName;
      to.ShipAddress.DataValue = from.ShipAddress;
      to.ShipCity.DataValue = from.ShipCity;
      to.ShipRegion.DataValue = from.ShipRegion;
      to.ShipPostalCode.DataValue = from.ShipPostalCode;
      to.ShipCountry.DataValue = from.ShipCountry;
      to.OrderStatusId.DataValue = from.OrderStatusId;
      to.Lat.DataValue = from.Lat;
      to.Lon.DataValue = from.Lon;

      if (from.Shipper != null)
      {
        to.Shipper = ShipperModelAssembler<ShipperModel>
          .AssembleContract(from.Shipper);
      }
      if (from.OrderStatus != null)
      {
        to.OrderStatus = OrderStatusModelAssembler<OrderStatusModel>
          .AssembleContract(from.OrderStatus);
      }
      // Details go into the collection T already owns through Repopulate, so OrderDetails keeps
      // referring to the same collection object.
      if (from.OrderDetails != null)
      {
        to.OrderDetails.Repopulate(
          OrderDetailModelAssembler<OrderDetailModel>
            .AssembleContracts(from.OrderDetails)
        );
      }
      if (from.Customer != null)
      {
        to.Customer = CustomerModelAssembler<CustomerModel>
          .AssembleContract(from.Customer);
      }
      if (from.Employee != null)
      {
        to.Employee = EmployeeModelAssembler<EmployeeModel>
          .AssembleContract(from.Employee);
      }

      return to;
    }
  }
}
