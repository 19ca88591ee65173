/*
 * Tests the orders screen: filtering the customer tree, the All checkbox, refreshing orders for
 * the checked customers, and the detail rows of the order grid. The constructor records every
 * SetAppIsBusyStatusEvent into _busy, starts the app and waits for customers, so each test begins
 * with the tree loaded. The helpers act through named controls, and Refresh relies on _busy to
 * know when the orders request has ended. Expected values are read with NorthwindData.Load and
 * compared field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using Northwind.Common;
using Northwind.Modules.Orders;
using NorthwindService;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Xunit;

namespace Northwind.Tests
{
    public class OrdersScreenTests
    {
        /// <summary>
        /// Holds one entry per SetAppIsBusyStatusEvent; a null event and a null BusyContent both
        /// appear as null.
        /// </summary>
        private readonly List<string> _busy = new List<string>();
        private readonly RunningApp _app;
        private readonly OrderView _view;

        public OrdersScreenTests()
        {
            _app = RunningApp.Start(listen: () => Messenger.Default.Register<SetAppIsBusyStatusEvent>(this, e => _busy.Add(e == null ? null : e.BusyContent)));
            _view = _app.Find<OrderView>();
            _app.RunUntil(() => _view.ViewModel.Customers.Count > 0);
        }

        private string[] ShownCustomers()
        {
            // Lists the Content of every CheckBox in the customer tree in tree order, so "All"
            // comes first when it is present.
            return RunningApp.Descendants((RadTreeView)_view.FindName("RTVCustomers")).OfType<CheckBox>().Select(c => (string)c.Content).ToArray();
        }

        private void Filter(string text)
        {
            ((RadMaskedTextBox)_view.FindName("RTxtCustomers")).Type(text);
        }

        private void Check(string customerId)
        {
            // Single fails unless exactly one shown checkbox has that content, so a customer
            // hidden by the filter cannot be checked.
            RunningApp.Descendants((RadTreeView)_view.FindName("RTVCustomers")).OfType<CheckBox>().Single(c => (string)c.Content == customerId).OnClick();
        }

        private void Refresh()
        {
            ((Button)_view.FindName("BtnRefreshOrders")).OnClick();
            // Waits for the last busy entry to be null. This counts on the click having already
            // recorded "Retrieving orders.."; otherwise the null left over from loading customers
            // would end the wait at once.
            _app.RunUntil(() => _busy.Last() == null);
        }

        [Fact]
        public void FilterKeepsTheCustomersWhoseIdStartsWithItInAnyCaseUnderAll()
        {
            // Matching is on the start of the id, ignoring case: "aN" keeps only ANATR and "al"
            // keeps only ALFKI, while All stays on top.
            Filter("aN");
            Assert.Equal(new[] { "All", "ANATR" }, ShownCustomers());

            Filter("al");
            Assert.Equal(new[] { "All", "ALFKI" }, ShownCustomers());

            Filter(string.Empty);
            Assert.Equal(new[] { "All", "ALFKI", "ANATR", "BERGS", "CHOPS", "DUMON" }, ShownCustomers());
        }

        [Fact]
        public void CheckingAllChecksEveryCustomerShownAndOnlyThose()
        {
            // With the filter at "b", checking All reaches only BERGS, the one customer shown.
            Filter("b");
            Check("All");
            Filter(string.Empty);
            Assert.Equal(new[] { "BERGS" }, _view.ViewModel.Customers.Where(c => c.IsSelected).Select(c => c.CustomerId.DataValue));

            // With nothing filtered, checking All ticks every box and selects every customer,
            // including the All entry itself.
            Check("All");
            Assert.All(RunningApp.Descendants((RadTreeView)_view.FindName("RTVCustomers")).OfType<CheckBox>(), c => Assert.True(c.IsChecked));
            Assert.All(_view.ViewModel.Customers, c => Assert.True(c.IsSelected));
        }

        [Fact]
        public void RefreshLoadsTheOrdersOfTheCheckedCustomersAsTheServiceSentThem()
        {
            Check("ALFKI");
            Check("BERGS");
            Refresh();

            // There are two busy cycles: customers at start-up, then orders, each ended by a null
            // entry.
            Assert.Equal(new[] { "Retrieving customers..", null, "Retrieving orders..", null }, _busy);
            List<OrderModel> orders = _view.ViewModel.Orders.ToList();
            NorthwindData data = NorthwindData.Load();
            var expected = data.Orders.Where(o => o.CustomerId == "ALFKI" || o.CustomerId == "BERGS").ToList();
            // Order ids must match the data for ALFKI and BERGS in the same sequence. There are
            // four orders in all, and both the count text and the grid show them.
            Assert.Equal(expected.Select(o => o.OrderId), orders.Select(o => o.OrderId.DataValue));
            Assert.Equal("4", ((TextBlock)_view.FindName("TxtOrderCount")).Text);
            Assert.Equal(orders, ((RadGridView)_view.FindName("RGVCustomerOrders")).Items.Cast<OrderModel>());
            // Each order's fields and related names are looked up in the data. The employee
            // appears as "Last, First", and each detail line is compared as a tuple that includes
            // its product name.
            for (int i = 0; i < expected.Count; i++)
            {
                Assert.Equal(expected[i].Lat, orders[i].Lat.DataValue);
                Assert.Equal(expected[i].Freight, orders[i].Freight.DataValue);
                Assert.Equal(data.Customers.Single(c => c.CustomerId == expected[i].CustomerId).CompanyName, orders[i].Customer.CompanyName.DataValue);
                Assert.Equal(data.Shippers.Single(s => s.ShipperId == expected[i].ShipVia).CompanyName, orders[i].Shipper.CompanyName.DataValue);
                Assert.Equal(data.OrderStatuses.Single(s => s.OrderStatusId == expected[i].OrderStatusId).OrderStatusValue, orders[i].OrderStatus.OrderStatusValue.DataValue);
                var employee = data.Employees.Single(e => e.EmployeeId == expected[i].EmployeeId);
                Assert.Equal(employee.LastName + ", " + employee.FirstName, orders[i].Employee.FullName.DataValue);
                Assert.Equal(
                    expected[i].OrderDetails.Select(d => Tuple.Create(d.ProductId, d.Quantity, d.UnitPrice, d.Discount, data.Products.Single(p => p.ProductId == d.ProductId).ProductName)),
                    orders[i].OrderDetails.Select(d => Tuple.Create(d.ProductId.DataValue, d.Quantity.DataValue, d.UnitPrice.DataValue, d.Discount.DataValue, d.Product.ProductName.DataValue)));
            }
        }

        [Fact]
        public void RefreshWithNoCustomerCheckedAsksForOneAndCallsNoService()
        {
            // ConsoleOutputOf captures what the click writes; with no customer checked, that must
            // be only this prompt.
            string output = RunningApp.ConsoleOutputOf(() => ((Button)_view.FindName("BtnRefreshOrders")).OnClick());

            Assert.Equal("Please select at least one customer", output);
            // The absence of a "Retrieving orders.." entry shows that no orders request was
            // started.
            Assert.DoesNotContain("Retrieving orders..", _busy);
            Assert.Empty(_view.ViewModel.Orders);
        }

        [Fact]
        public void AnExpandedOrderRowsChildGridHasTheDetailColumnsAndThatOrdersLines()
        {
            Check("ANATR");
            Refresh();
            var grid = (RadGridView)_view.FindName("RGVCustomerOrders");
            // ANATR has one order, so the grid shows a single row.
            GridViewRow row = grid.LogicalChildren.OfType<GridViewRow>().Single();

            row.Expand();

            Assert.Same(row, row.ChildGrid.ParentRow);
            Assert.Equal(new[] { "Product Id", "Product Name", "Unit Price", "Quantity", "Discount" }, row.ChildGrid.Columns.Select(c => c.Header));
            // Each detail column binds to a DataValue path of OrderDetailModel, including one path
            // that goes through Product.
            Assert.Equal(new[] { "ProductId.DataValue", "Product.ProductName.DataValue", "UnitPrice.DataValue", "Quantity.DataValue", "Discount.DataValue" }, row.ChildGrid.Columns.Select(c => c.DataMemberBinding.Path));
            Assert.Equal(_view.ViewModel.Orders.Single().OrderDetails, row.ChildGrid.Items.Cast<OrderDetailModel>());
            // The parent grid's Columns collection must be empty.
            Assert.Empty(grid.Columns);
        }
    }
}
