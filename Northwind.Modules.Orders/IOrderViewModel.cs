/*
 * Order view model contract: takes a controller back-reference and exposes an initialization step.
 */
namespace Northwind.Modules.Orders
{
    public interface IOrderViewModel
    {
        IOrderController OrderController { get; set; }
        void Initialize();
    }
}
