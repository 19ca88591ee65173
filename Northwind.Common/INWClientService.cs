/*
 * Each request method pairs with a completion event carrying model results, so callers handle that
 * event to get what the request produced.
 */
namespace Northwind.Common
{
    using System;
    using MVVM.Framework;
    using Northwind.Common.NwSvc;

    public interface INWClientService
    {
        void GetCustomersAsync(GetCustomersRequest request);
        event EventHandler<ServiceResultArgs<CustomerModel>> GetCustomersComplete;
        void GetOrdersAsync(GetOrdersRequest request);
        event EventHandler<ServiceResultArgs<OrderModel>> GetOrdersComplete;
    }
}
