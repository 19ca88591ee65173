/*
 * Code-behind for the orders view. MEF imports the view model into DataContext, and Cleanup
 * forwards to that view model before unregistering the view from the messenger. A grid event
 * handler builds the columns of each nested order-detail grid as it loads.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using MVVM.Framework;
using Northwind.Common;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Northwind.Modules.Orders
{
    [Export]
    public partial class OrderView : UserControl, ICleanup 
    {
        #region Constructor

        public OrderView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Imported under the IOrderViewModel contract but typed as OrderViewModel, so the exported
        /// part must be that concrete class; the value lives only in DataContext.
        /// </summary>
        [Import(typeof (IOrderViewModel))]
        public OrderViewModel ViewModel
        {
            get { return DataContext as OrderViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region ICleanup Members

        /// <summary>
        /// Requires the DataContext to implement ICleanup; the view model is cleaned up before the
        /// view's own messenger registrations are removed.
        /// </summary>
        public void Cleanup()
        {
            ((ICleanup)DataContext).Cleanup();
            Messenger.Default.Unregister(this);
        }

        #endregion

        #region Event Handlers

        private void RGridOrderDetails_DataLoading(object sender, GridViewDataLoadingEventArgs e)
        {
            var items = e.ItemsSource as SmartObservableCollection<OrderDetailModel>;
            var childGrid = (GridViewDataControl) sender;

            // Only a child grid shown inside a parent row gets these five columns; the top-level
            // grid has no ParentRow and is left unchanged. Each binding reads the DataValue of a
            // wrapped field on the detail row.
            if (childGrid.ParentRow != null)
            {
                var gridViewDataColumn = new GridViewDataColumn {Header = "Product Id"};
                gridViewDataColumn.DataMemberBinding = new Binding("ProductId.DataValue");
                childGrid.Columns.Add(gridViewDataColumn);

                gridViewDataColumn = new GridViewDataColumn {Header = "Product Name"};
                gridViewDataColumn.DataMemberBinding = new Binding("Product.ProductName.DataValue");
                childGrid.Columns.Add(gridViewDataColumn);

                gridViewDataColumn = new GridViewDataColumn {Header = "Unit Price"};
                gridViewDataColumn.DataMemberBinding = new Binding("UnitPrice.DataValue");
                childGrid.Columns.Add(gridViewDataColumn);

                gridViewDataColumn = new GridViewDataColumn {Header = "Quantity"};
                gridViewDataColumn.DataMemberBinding = new Binding("Quantity.DataValue");
                childGrid.Columns.Add(gridViewDataColumn);

                gridViewDataColumn = new GridViewDataColumn {Header = "Discount"};
                gridViewDataColumn.DataMemberBinding = new Binding("Discount.DataValue");
                childGrid.Columns.Add(gridViewDataColumn);
            }
        }

        #endregion
    }
}
