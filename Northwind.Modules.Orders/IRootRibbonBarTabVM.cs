/*
 * Ribbon tab view model contract that holds a settable order controller reference.
 */
namespace Northwind.Modules.Orders
{
    public interface IRootRibbonBarTabVM
    {
        IOrderController OrderController { get; set; }
    }
}
