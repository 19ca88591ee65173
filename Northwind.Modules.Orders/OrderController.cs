/*
 * Wires the order module's views into the shell and serves as the controller that those views call
 * back into. MEF builds it through the importing constructor. The constructor creates a popup
 * controller, hands this instance to each view model, and then places the four views into named
 * regions. Afterwards the views' commands reach ShowMapOrderView and CloseMapOrderView, which both
 * go through that one popup controller to show or dismiss a map of orders.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using MVVM.Framework;
using Microsoft.Practices.Prism.Regions;

namespace Northwind.Modules.Orders
{
    [Export(typeof(IOrderController))]
    public class OrderController : IOrderController
    {
        IRegionManager _regionManager;
        IRegionManager _orderRegionManager;
        
        OrderRootTemplateView _orderRootTemplateView;
        OrderView _orderView;
        RootToolBarView _rootToolBarView;
        RootRibbonBarTabView _rootRibbonBarTabView;

        Northwind.Common.IPopupController _popupController;

        [ImportingConstructor]
        public OrderController(
            IRegionManager regionManager,
            OrderRootTemplateView orderRootTemplateView,
            OrderView orderView,
            RootToolBarView rootToolBarView,
            RootRibbonBarTabView rootRibbonBarTabView
            )
        {
            // Any exception during setup, including a region name missing in
            // RegisterViewToRegions, is caught and sent through the global error message command,
            // so fields assigned before the failure stay set.
            try
            {
                // Built on the same region manager, this popup controller serves both
                // ShowMapOrderView and CloseMapOrderView.
                _popupController = new Northwind.Common.PopupController(regionManager);

                _regionManager = regionManager;
                _orderRootTemplateView = orderRootTemplateView;

                _orderView = orderView;
                // The order view, tool bar and ribbon tab get a back-reference so their commands can
                // open or close the map popup.
                _orderView.ViewModel.OrderController = this;

                _rootToolBarView = rootToolBarView;
                _rootToolBarView.ViewModel.NorthwindController = this;

                _rootRibbonBarTabView = rootRibbonBarTabView;
                _rootRibbonBarTabView.ViewModel.OrderController = this;

                // Registration runs last because it reads the view fields assigned above, and
                // adding them earlier would add null views.
                RegisterViewToRegions();
            }
            catch (Exception ex)
            {
                Northwind.Common.AppRaiseErrorEvent errorEvent = new Northwind.Common.AppRaiseErrorEvent(ex, "Exception loading NorthwindController: ");
                Northwind.Common.GlobalAppCommands.RaiseErrorMessage.Send(errorEvent);
            }
        }

        public void CloseMapOrderView()
        {
            _popupController.CloseMainPopup(true);
        }

        public void ShowMapOrderView(SmartObservableCollection<Northwind.Common.OrderModel> orders)
        {
            // A new view is created on each call, and when the input is empty it is dropped
            // without being shown.
            MapOrderView mapOrderView = new MapOrderView();
            mapOrderView.ViewModel.OrderController = this;

            // Null and empty collections both take this path, so only a message box appears and no
            // popup opens.
            if (orders == null || orders.Count < 1)
                System.Windows.MessageBox.Show("ShowMapOrderView must contain orders.");
            else
            {
                // The view is initialized before ShowMainPopup, so it already holds the orders
                // when it is displayed.
                mapOrderView.ViewModel.Initialize(orders);
                _popupController.ShowMainPopup(mapOrderView);
            }
        }

        private void RegisterViewToRegions()
        {
            // The regions are looked up by name, and a name not registered with the region manager
            // fails here and ends in the constructor's catch.
            IRegion _rootContentRegion = _regionManager.Regions["RootContentRegion"];
            _rootContentRegion.Add(_orderRootTemplateView, ReflectionUtility.GetPropertyName<OrderRootTemplateView>(() => _orderRootTemplateView));

            IRegion _northwindRootTemplateRegion = _regionManager.Regions["NorthwindRootTemplateRegion"];

            // The region manager that Add returns for this view is kept in _orderRegionManager.
            _orderRegionManager = _northwindRootTemplateRegion.Add(_orderView, ReflectionUtility.GetPropertyName<IRegion>(() => _northwindRootTemplateRegion));

            IRegion _rootToolbarRegion = _regionManager.Regions["RootToolbarRegion"];
            _rootToolbarRegion.Add(_rootToolBarView, ReflectionUtility.GetPropertyName<RootToolBarView>(() => _rootToolBarView));

            IRegion _rootRibbonTabRegion = _regionManager.Regions["RootRibbonTabRegion"];
            _rootRibbonTabRegion.Add(_rootRibbonBarTabView, ReflectionUtility.GetPropertyName<RootRibbonBarTabView>(() => _rootRibbonBarTabView));
            
        }
    }
}
