/*
 * Ribbon tab exported to MEF; the imported IRootRibbonBarTabVM becomes its DataContext, and the
 * getter yields null for any other DataContext type.
 */
using System.ComponentModel.Composition;
using Telerik.Windows.Controls;

namespace Northwind.Modules.Orders
{
    [Export]
    public partial class RootRibbonBarTabView : RadRibbonTab
    {
        public RootRibbonBarTabView()
        {
            InitializeComponent();
        }
        
        [Import]
        public IRootRibbonBarTabVM ViewModel
        {
            get { return DataContext as IRootRibbonBarTabVM; }
            set { DataContext = value; }
        }
    }
}
