/*
 * Contract for opening a map popup from order collections and closing it again.
 */
using MVVM.Framework;
using Northwind.Common;

namespace Northwind.Modules.Orders
{
    public interface IOrderController
    {
        void CloseMapOrderView();
        void ShowMapOrderView(SmartObservableCollection<OrderModel> orders);
    }
}
