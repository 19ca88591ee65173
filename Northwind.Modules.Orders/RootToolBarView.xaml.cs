/*
 * Toolbar view exported to MEF; its view model is imported by the IRootToolBarVM contract, typed
 * as RootToolBarVM, and becomes the DataContext.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace Northwind.Modules.Orders
{
    [Export]
    public partial class RootToolBarView : UserControl
    {
        public RootToolBarView()
        {
            InitializeComponent();
        }

        [Import(typeof (IRootToolBarVM))]
        public RootToolBarVM ViewModel
        {
            get { return DataContext as RootToolBarVM; }
            set { DataContext = value; }
        }
    }
}
