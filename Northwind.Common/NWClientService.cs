using System;
using System.ComponentModel.Composition;
using MVVM.Framework;
using Northwind.Common.NwSvc;
using System.Net.Browser;
using System.Net;

namespace Northwind.Common
{
    /// <summary>
    /// NonShared gives every import its own instance, client and event subscribers. One consumer's
    /// handlers never receive another's results.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(INWClientService))]
    public class NWClientService : INWClientService
    {
        #region Private Data

        private NorthwindServiceClient _nwService = null;

        #endregion
        #region Constructors

        public NWClientService()
        {
            // telling webrequest to use the client http stack for http and https
            HttpWebRequest.RegisterPrefix("http://", WebRequestCreator.ClientHttp);
            // The prefix registration is process-wide, so each new instance repeats it. A repeat
            // registration returns false rather than throwing.
            HttpWebRequest.RegisterPrefix("https://", WebRequestCreator.ClientHttp);
            _nwService = new NorthwindServiceClient("NSV.NW.ServiceImplementation.NorthwindService", GlobalValues.NWSvcURI);



            // setting our event to be fire in the service...i dont want watever is controling that event in the modul to have to know all that...so i will just wrap it here
            // Mono's ClientBase raises the completed events on the thread that took the reply; they are posted back to
            // this (the UI) thread, as Silverlight's ClientBase does.
            System.Threading.SynchronizationContext uiContext = System.Threading.SynchronizationContext.Current;
            _nwService.GetCustomersCompleted += (s, e) => uiContext.Post(state => NWService_GetCustomersCompleted(s, e), null);
            _nwService.GetOrdersCompleted += (s, e) => uiContext.Post(state => NWService_GetOrdersCompleted(s, e), null);

        }

        #endregion
        #region Service Calls

        #region Customers
        /// <summary>
        /// With no subscriber the result is dropped and nothing is assembled. On success listeners
        /// always get a collection, empty when the result or its Customers is null. On failure they
        /// get only the error.
        /// </summary>
        void NWService_GetCustomersCompleted(object sender, GetCustomersCompletedEventArgs e)
        {
            if (GetCustomersComplete != null)
            {
                if (e.Error == null)
                {
                    // but not all gotta check        
                    SmartObservableCollection<CustomerModel> customers;
                    if (e.Result == null || e.Result.Customers == null)
                    {
                        customers = new SmartObservableCollection<CustomerModel>();
                    }
                    else
                    {
                        customers = CustomerModelAssembler<CustomerModel>.AssembleContracts(e.Result.Customers);
                    }

                    this.GetCustomersComplete(this, new ServiceResultArgs<CustomerModel>(customers));
                    customers = null;
                }
                else
                {
                    this.GetCustomersComplete(this, new ServiceResultArgs<CustomerModel>(e.Error));
                }
            }
        }
        /// <summary>
        /// Returns at once. The result arrives only through GetCustomersComplete, so subscribe
        /// before calling.
        /// </summary>
        public void GetCustomersAsync(GetCustomersRequest request)
        {
            this._nwService.GetCustomersAsync(request);
        } 
        #endregion

        #region Orders
        
        /// <summary>
        /// Returns at once. The result arrives only through GetOrdersComplete.
        /// </summary>
        public void GetOrdersAsync(GetOrdersRequest request)
        {
            this._nwService.GetOrdersAsync(request);
        }
        /// <summary>
        /// Follows the same rules as the customers handler. A null result or null Orders gives an
        /// empty collection, and without a subscriber nothing is built.
        /// </summary>
        void NWService_GetOrdersCompleted(object sender, GetOrdersCompletedEventArgs e)
        {
            if (GetOrdersComplete != null)
            {
                if (e.Error == null)
                {
                    // but not all gotta check        
                    SmartObservableCollection<OrderModel> orders;
                    if (e.Result == null || e.Result.Orders == null)
                    {
                        orders = new SmartObservableCollection<OrderModel>();
                    }
                    else
                    {
                        orders = OrderModelAssembler<OrderModel>.AssembleContracts(e.Result.Orders);
                    }

                    GetOrdersComplete(this, new ServiceResultArgs<OrderModel>(orders));
                    orders = null;
                }
                else
                {
                    this.GetOrdersComplete(this, new ServiceResultArgs<OrderModel>(e.Error));
                }
            }
        } 
        #endregion

        #endregion
        #region Event Handlers

        public event EventHandler<ServiceResultArgs<CustomerModel>> GetCustomersComplete;

        public event EventHandler<ServiceResultArgs<OrderModel>> GetOrdersComplete;

        #endregion
    }
}
