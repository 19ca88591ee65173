/*
 * Checks start-up: the shell, the busy indicator and the region layout appear, and the orders
 * module reports loading once. The customer list is then compared with the data set. The second
 * test matches each property of every NwSvc.Customer against the wrapper of the same name on
 * CustomerModel, using reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Regions;
using Northwind.Common;
using Northwind.Modules.Orders;
using NorthwindService;
using NorthwindSL;
using Xunit;

namespace Northwind.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheShellWithTheOrdersModulesViewsInTheirRegions()
        {
            int modulesLoaded = 0;
            // Counts AppModulesLoadedEvent messages during start-up; exactly one is expected.
            RunningApp app = RunningApp.Start(listen: () => Messenger.Default.Register<AppModulesLoadedEvent>(this, e => modulesLoaded++));

            Assert.Equal(1, modulesLoaded);
            Assert.NotNull(app.Find<Shell>());
            Assert.NotNull(app.Find<BusyIndicator>());
            Assert.NotNull(app.Find<RootShellTemplate>());
            IRegionManager regions = app.RegionManager;
            // Content regions are checked through ActiveViews, toolbar and ribbon tab regions
            // through Views, and PopupMainRegion only has to exist.
            Assert.Same(app.Find<OrderRootTemplateView>(), regions.Regions["RootContentRegion"].ActiveViews.Single());
            Assert.Same(app.Find<OrderView>(), regions.Regions["NorthwindRootTemplateRegion"].ActiveViews.Single());
            Assert.Same(app.Find<RootToolBarView>(), regions.Regions["RootToolbarRegion"].Views.Single());
            Assert.Same(app.Find<RootRibbonBarTabView>(), regions.Regions["RootRibbonTabRegion"].Views.Single());
            Assert.True(regions.Regions.ContainsRegionWithName("PopupMainRegion"));
            Assert.NotNull(RunningApp.Descendants(app.Find<OrderRootTemplateView>()).OfType<TextBlock>().SingleOrDefault(t => t.Text == "Northwind"));
        }

        [Fact]
        public void CustomersAreListedAfterAllOnceTheServiceAnswers()
        {
            RunningApp app = RunningApp.Start();
            var busy = app.Find<BusyIndicator>();
            // Right after Start, the customers request is still pending.
            Assert.True(busy.IsBusy);
            Assert.Equal("Retrieving customers..", busy.BusyContent);

            app.RunUntil(() => !busy.IsBusy);

            // Once the answer arrives, BusyContent is the empty string rather than null.
            Assert.Equal(string.Empty, busy.BusyContent);
            List<CustomerModel> customers = app.Find<OrderView>().ViewModel.Customers.ToList();
            // Entry 0 is a synthetic All customer, so data row i sits at index i + 1.
            Assert.Equal("All", customers[0].CustomerId.DataValue);
            Northwind.Common.NwSvc.Customer[] expected = NorthwindData.Load().Customers;
            Assert.Equal(expected.Length, customers.Count - 1);
            for (int i = 0; i < expected.Length; i++)
            {
                CustomerModel actual = customers[i + 1];
                foreach (var property in typeof(Northwind.Common.NwSvc.Customer).GetProperties())
                {
                    // Each CustomerModel property with the same name holds a wrapper whose
                    // DataValue must equal the data value; for example, CompanyName is compared
                    // with CompanyName.DataValue.
                    object wrapper = typeof(CustomerModel).GetProperty(property.Name).GetValue(actual, null);
                    Assert.Equal(property.GetValue(expected[i], null), wrapper.GetType().GetProperty("DataValue").GetValue(wrapper, null));
                }
            }
        }
    }
}
