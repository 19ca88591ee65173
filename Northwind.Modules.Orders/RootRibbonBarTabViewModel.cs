/*
 * View model for the ribbon tab, exported through MEF as IRootRibbonBarTabVM. It holds a plain
 * order controller reference.
 */
using System.ComponentModel.Composition;
using GalaSoft.MvvmLight;

namespace Northwind.Modules.Orders
{
    [Export(typeof(IRootRibbonBarTabVM))]
    public class RootRibbonBarTabViewModel : ViewModelBase, IRootRibbonBarTabVM
    {
        public IOrderController OrderController
        {
            get;
            set;
        }
    }
}
