/*
 * Tool bar view model contract holding a controller reference and quick-access button population
 * calls.
 */
namespace Northwind.Modules.Orders
{
    public interface IRootToolBarVM
    {
        IOrderController NorthwindController { get; set; }
        void ClearQATBButtons();
        void PopulateQATBButtons();
    }
}
