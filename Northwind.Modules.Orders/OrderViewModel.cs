/*
 * View model for the orders screen: constructing it starts an asynchronous customer load, and
 * RefreshOrdersCommand later fetches orders for the customers whose IsSelected is set. Customers
 * holds the visible, filterable list headed by a synthetic "All" entry, while _customersOrigCopy
 * keeps the full loaded list that CustomerFilterText filters from. Each service call subscribes
 * its completion handler just before the request; the handler unsubscribes itself, reports
 * failures through GlobalAppCommands.RaiseErrorMessage and clears the busy status set before the
 * call. MapOrdersCommand hands the current Orders to OrderController, which must be assigned from
 * outside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using MVVM.Framework;
using Northwind.Common;
using Northwind.Common.NwSvc;

namespace Northwind.Modules.Orders
{
    /// <summary>
    /// Exported under IOrderViewModel, the contract OrderViewModelLocator imports.
    /// </summary>
    [Export(typeof (IOrderViewModel))]
    public class OrderViewModel : ViewModelBase, IOrderViewModel, ICleanup
    {
        private string _customerFilterText;
        /// <summary>
        /// Full customer list including the "All" entry, filled once loading completes; filtering
        /// always starts from it, so narrowing the filter never loses customers.
        /// </summary>
        private SmartObservableCollection<CustomerModel> _customersOrigCopy;

        
        private SmartObservableCollection<CustomerModel> _customers;
        /// <summary>
        /// Created directly in the constructor rather than imported, so each instance talks to its
        /// own client.
        /// </summary>
        private INWClientService _nwService;
        private int _orderCount;
        private SmartObservableCollection<OrderModel> _orders;
        private RelayCommand<CustomerModel> _customerChkBoxClickedCommand;

        private RelayCommand _orderClickedCommand;
        private RelayCommand _refreshOrdersCommand;


        private RelayCommand _mapOrdersCommand;


        public OrderViewModel()
        {
            // Collections are created before PopulateCustomers so the completion handler has lists
            // to fill; construction therefore triggers a service call and the busy indicator.
            _nwService = new NWClientService();
            Orders = new SmartObservableCollection<OrderModel>();

            Customers = new SmartObservableCollection<CustomerModel>();
            _customersOrigCopy = new SmartObservableCollection<CustomerModel>();

            PopulateCustomers();
        }


        public string CustomerFilterText
        {
            get { return _customerFilterText; }
            set
            {
                // Unchanged text does nothing; the filter is re-applied only when the value
                // differs.
                if (_customerFilterText != value)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        // Empty or null text restores the full list from the original copy.
                        Customers.Repopulate(_customersOrigCopy);
                    }
                    else
                    {
                        // Case-insensitive prefix match on the customer id, e.g. "al" keeps "All"
                        // and ids such as "ALFKI".
                        Customers.Repopulate(_customersOrigCopy.Where(w => w.CustomerId.DataValue.ToLower().StartsWith(value.ToLower())));
                        var found = Customers.FirstOrDefault(w => w.CustomerId.DataValue.ToLower() == "all");
                        // When the filter removes the "All" entry (e.g. text "b"), a fresh one is
                        // put back at index 0 so select-all stays available; its selection state
                        // is not carried over from the original entry.
                        if (found == null)
                        {
                            var c = new CustomerModel();
                            c.CustomerId.DataValue = "All";
                            Customers.Insert(0, c);
                        }
                    }

                    _customerFilterText = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => CustomerFilterText));
                }
            }
        }


        public RelayCommand<CustomerModel> CustomerChkBoxClickedCommand
        {
            get
            {
                // Created on first access and reused. Only a click on the "All" entry acts: it
                // copies that entry's IsSelected to every customer currently in Customers, itself
                // included, so under a filter only the visible customers change; the comparison
                // with "All" is case-sensitive.
                return _customerChkBoxClickedCommand ?? (_customerChkBoxClickedCommand = new RelayCommand<CustomerModel>(a =>
                                                                                            {
                                                                                                if (a.CustomerId.DataValue ==
                                                                                                    "All")
                                                                                                {
                                                                                                    foreach (
                                                                                                        CustomerModel
                                                                                                            customerModel
                                                                                                        in Customers)
                                                                                                    {
                                                                                                        customerModel.
                                                                                                            IsSelected =
                                                                                                            a.IsSelected;
                                                                                                    }
                                                                                                }
                                                                                            }));
            }
        }


        public RelayCommand RefreshOrdersCommand
        {
            // Created lazily like the other commands, so bindings always see the same instance.
            get { return _refreshOrdersCommand ?? (_refreshOrdersCommand = new RelayCommand(RefreshOrders)); }
        }


        public RelayCommand MapOrdersCommand
        {
            // Passes the live Orders collection to the controller.
            get { return _mapOrdersCommand ?? (_mapOrdersCommand = new RelayCommand(() => OrderController.ShowMapOrderView(Orders))); }
        }


        public SmartObservableCollection<CustomerModel> Customers
        {
            get { return _customers; }
            set
            {
                // Notification fires only when a different collection instance is assigned, not
                // when items inside it change.
                if (_customers != value)
                {
                    _customers = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => Customers));
                }
            }
        }


        /// <summary>
        /// Has no import attribute, so the owner must set it before MapOrdersCommand runs.
        /// </summary>
        public IOrderController OrderController { get; set; }


        public int OrderCount
        {
            get { return _orderCount; }
            set
            {
                if (_orderCount != value)
                {
                    _orderCount = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => OrderCount));
                }
            }
        }


        public SmartObservableCollection<OrderModel> Orders
        {
            get { return _orders; }
            set
            {
                if (_orders != value)
                {
                    _orders = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => Orders));
                }
            }
        }


        private void OrderClicked()
        {
            System.Diagnostics.Debug.WriteLine("Order Clicked");
        }


        private void NWService_GetCustomersComplete(object sender, ServiceResultArgs<CustomerModel> e)
        {
            try
            {
                // Unsubscribes first so one request yields one callback; PopulateCustomers
                // subscribes again for any later load.
                _nwService.GetCustomersComplete -= NWService_GetCustomersComplete;
                if (e.HasError == false)
                {
                    if (e.Results != null)
                    {
                        // An empty result leaves Customers and the original copy as they were,
                        // with no "All" entry added.
                        if (e.Results.Count > 0)
                        {
                            Customers.Repopulate(e.Results);

                            var c = new CustomerModel();
                            c.CustomerId.DataValue = "All";
                            Customers.Insert(0, c);

                            // The copy is filled after "All" is inserted, so clearing the filter
                            // restores the list with that entry at index 0.
                            _customersOrigCopy.Repopulate(Customers);
                        }
                    }
                }
                else
                {
                    // Rethrown so the catch below reports service errors and local exceptions the
                    // same way, tagged with this type's name.
                    throw e.Error;
                }
            }

            catch (Exception exception)
            {
                GlobalAppCommands.RaiseErrorMessage.Send(new AppRaiseErrorEvent(exception, GetType().ToString()));
            }
            finally
            {
                // Runs on success and failure alike: the result list is cleared and the busy
                // indicator is reset by sending null.
                if (e.Results != null)
                    e.Results.Clear();
                e = null;
                GlobalAppCommands.SetAppIsBusyStatus.Send(null);
            }
        }

        /// <summary>
        /// Same self-unhooking pattern as the customer callback; an empty or errored result leaves
        /// the previous Orders and OrderCount in place, and an error is raised as the customer
        /// callback raises it.
        /// </summary>
        private void NWService_GetOrdersComplete(object sender, ServiceResultArgs<OrderModel> e)
        {
            try
            {
                _nwService.GetOrdersComplete -= NWService_GetOrdersComplete;
                if (e.HasError == false)
                {
                    if (e.Results != null)
                    {
                        if (e.Results.Count > 0)
                        {
                            Orders.Repopulate(e.Results);
                            // OrderCount follows Orders only when rows arrive.
                            OrderCount = Orders.Count;
                        }
                    }
                }
                else
                {
                    throw e.Error;
                }
            }
            catch (Exception exception)
            {
                GlobalAppCommands.RaiseErrorMessage.Send(new AppRaiseErrorEvent(exception, GetType().ToString()));
            }
            finally
            {
                if (e.Results != null)
                    e.Results.Clear();
                e = null;
                GlobalAppCommands.SetAppIsBusyStatus.Send(null);
            }
        }

        private void PopulateCustomers()
        {
            _nwService.GetCustomersComplete += NWService_GetCustomersComplete;
            GlobalAppCommands.SetAppIsBusyStatus.Send(new SetAppIsBusyStatusEvent("Retrieving customers..", true));
            _nwService.GetCustomersAsync(new GetCustomersRequest());
        }

        private void RefreshOrders()
        {
            // Ids of the selected customers, including "All" itself when that entry is selected;
            // an empty list stops the request with a message box.
            List<string> customerIds =
                Customers.Where(c => c.IsSelected).Select(c => c.CustomerId
                    .DataValue).ToList();

            if (customerIds == null || customerIds.Count < 1)
            {
                MessageBox.Show("Please select at least one customer");
            }
            else
            {
                // The handler is attached before the asynchronous call so its completion is
                // caught, and it removes itself when it runs.
                _nwService.GetOrdersComplete += NWService_GetOrdersComplete;
                GlobalAppCommands.SetAppIsBusyStatus.Send(new SetAppIsBusyStatusEvent("Retrieving orders..", true));
                var request = new GetOrdersRequest();
                request.CustomerIds = customerIds.ToArray();
                _nwService.GetOrdersAsync(request);
            }
        }

        #region IOrderViewModel Members

        public void Initialize()
        {
        }

        #endregion

        #region ICleanup Members

        /// <summary>
        /// Runs base cleanup, then drops any Messenger registrations of this view model.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister(this);
            
        }

        #endregion
    }
}
