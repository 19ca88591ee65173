namespace Northwind.Common.NwSvc
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.example/NWService/2008/08", ConfigurationName="NwSvc.INorthwindService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface INorthwindService
    {
        #region BeginCreateCustomer/EndCreateCustomer
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "CreateCustomer", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/CreateCustomerResponse")]
        System.IAsyncResult BeginCreateCustomer(CreateCustomerRequest request, System.AsyncCallback callback, object asyncState);
        CreateCustomerResponse EndCreateCustomer(System.IAsyncResult result);
        #endregion

        #region BeginDeleteOrderDetail/EndDeleteOrderDetail
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "DeleteOrderDetail", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/DeleteOrderDetailResponse")]
        System.IAsyncResult BeginDeleteOrderDetail(DeleteOrderDetailRequest request, System.AsyncCallback callback, object asyncState);
        DeleteOrderDetailResponse EndDeleteOrderDetail(System.IAsyncResult result);
        #endregion

        #region BeginGetEmployees/EndGetEmployees
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "GetEmployees", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/GetEmployeesResponse")]
        System.IAsyncResult BeginGetEmployees(GetEmployeesRequest request, System.AsyncCallback callback, object asyncState);
        GetEmployeesResponse EndGetEmployees(System.IAsyncResult result);
        #endregion

        #region BeginGetCategories/EndGetCategories
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "GetCategories", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/GetCategoriesResponse")]
        System.IAsyncResult BeginGetCategories(GetCategoriesRequest request, System.AsyncCallback callback, object asyncState);
        GetCategoriesResponse EndGetCategories(System.IAsyncResult result);
        #endregion

        #region BeginGetOrders/EndGetOrders
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "GetOrders", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/GetOrdersResponse")]
        System.IAsyncResult BeginGetOrders(GetOrdersRequest request, System.AsyncCallback callback, object asyncState);
        GetOrdersResponse EndGetOrders(System.IAsyncResult result);
        #endregion

        #region BeginGetOrderStatuses/EndGetOrderStatuses
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "GetOrderStatuses", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/GetOrderStatusesResponse")]
        System.IAsyncResult BeginGetOrderStatuses(GetOrderStatusesRequest request, System.AsyncCallback callback, object asyncState);
        GetOrderStatusesResponse EndGetOrderStatuses(System.IAsyncResult result);
        #endregion

        #region BeginGetCustomers/EndGetCustomers
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "GetCustomers", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/GetCustomersResponse")]
        System.IAsyncResult BeginGetCustomers(GetCustomersRequest request, System.AsyncCallback callback, object asyncState);
        GetCustomersResponse EndGetCustomers(System.IAsyncResult result);
        #endregion

        #region BeginGetOrderDetails/EndGetOrderDetails
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="GetOrderDetails", ReplyAction="http://services.example/NWService/2008/08/INorthwindService/GetOrderDetailsResponse")]
        System.IAsyncResult BeginGetOrderDetails(GetOrderDetailsRequest request, System.AsyncCallback callback, object asyncState);
        GetOrderDetailsResponse EndGetOrderDetails(System.IAsyncResult result);
        #endregion

        #region BeginGetProducts/EndGetProducts
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="GetProducts", ReplyAction="http://services.example/NWService/2008/08/INorthwindService/GetProductsResponse")]
        System.IAsyncResult BeginGetProducts(GetProductsRequest request, System.AsyncCallback callback, object asyncState);
        GetProductsResponse EndGetProducts(System.IAsyncResult result);
        #endregion

        #region BeginGetShippers/EndGetShippers
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "GetShippers", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/GetShippersResponse")]
        System.IAsyncResult BeginGetShippers(GetShippersRequest request, System.AsyncCallback callback, object asyncState);
        GetShippersResponse EndGetShippers(System.IAsyncResult result);
        #endregion

        #region BeginUpdateCustomer/EndUpdateCustomer
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "UpdateCustomer", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/UpdateCustomerResponse")]
        System.IAsyncResult BeginUpdateCustomer(UpdateCustomerRequest request, System.AsyncCallback callback, object asyncState);
        UpdateCustomerResponse EndUpdateCustomer(System.IAsyncResult result);
        #endregion

        #region BeginUpdateEmployee/EndUpdateEmployee
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "UpdateEmployee", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/UpdateEmployeeResponse")]
        System.IAsyncResult BeginUpdateEmployee(UpdateEmployeeRequest request, System.AsyncCallback callback, object asyncState);
        UpdateEmployeeResponse EndUpdateEmployee(System.IAsyncResult result);
        #endregion

        #region BeginUpdateOrder/EndUpdateOrder
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "UpdateOrder", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/UpdateOrderResponse")]
        System.IAsyncResult BeginUpdateOrder(UpdateOrderRequest request, System.AsyncCallback callback, object asyncState);
        UpdateOrderResponse EndUpdateOrder(System.IAsyncResult result);
        #endregion

        #region BeginUpdateOrderDetail/EndUpdateOrderDetail
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="UpdateOrderDetail", ReplyAction="http://services.example/NWService/2008/08/INorthwindService/UpdateOrderDetailResponse")]
        System.IAsyncResult BeginUpdateOrderDetail(UpdateOrderDetailRequest request, System.AsyncCallback callback, object asyncState);
        UpdateOrderDetailResponse EndUpdateOrderDetail(System.IAsyncResult result);
        #endregion
    }
}
