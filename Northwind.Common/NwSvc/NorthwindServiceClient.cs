namespace Northwind.Common.NwSvc {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NorthwindServiceClient : System.ServiceModel.ClientBase<INorthwindService>, INorthwindService {
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginCreateCustomerDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndCreateCustomerDelegate;
        
        private System.Threading.SendOrPostCallback onCreateCustomerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginDeleteOrderDetailDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndDeleteOrderDetailDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteOrderDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginGetEmployeesDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndGetEmployeesDelegate;
        
        private System.Threading.SendOrPostCallback onGetEmployeesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginGetCategoriesDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndGetCategoriesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCategoriesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginGetOrdersDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndGetOrdersDelegate;
        
        private System.Threading.SendOrPostCallback onGetOrdersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginGetOrderStatusesDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndGetOrderStatusesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOrderStatusesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginGetCustomersDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndGetCustomersDelegate;
        
        private System.Threading.SendOrPostCallback onGetCustomersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginGetOrderDetailsDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndGetOrderDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOrderDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginGetProductsDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndGetProductsDelegate;
        
        private System.Threading.SendOrPostCallback onGetProductsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginGetShippersDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndGetShippersDelegate;
        
        private System.Threading.SendOrPostCallback onGetShippersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginUpdateCustomerDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndUpdateCustomerDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateCustomerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginUpdateEmployeeDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndUpdateEmployeeDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateEmployeeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginUpdateOrderDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndUpdateOrderDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateOrderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginUpdateOrderDetailDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndUpdateOrderDetailDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateOrderDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public NorthwindServiceClient() {
        }
        
        public NorthwindServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NorthwindServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NorthwindServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NorthwindServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = base.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = base.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieCont" +
                            "ainerBindingElement.");
                }
            }
        }
        
        /// <summary>
        /// An event raised after completion of the async CreateCustomer operation.
        /// </summary>
        public event System.EventHandler<CreateCustomerCompletedEventArgs> CreateCustomerCompleted;
        
        /// <summary>
        /// An event raised after completion of the async DeleteOrderDetail operation.
        /// </summary>
        public event System.EventHandler<DeleteOrderDetailCompletedEventArgs> DeleteOrderDetailCompleted;
        
        /// <summary>
        /// An event raised after completion of the async GetEmployees operation.
        /// </summary>
        public event System.EventHandler<GetEmployeesCompletedEventArgs> GetEmployeesCompleted;
        
        /// <summary>
        /// An event raised after completion of the async GetCategories operation.
        /// </summary>
        public event System.EventHandler<GetCategoriesCompletedEventArgs> GetCategoriesCompleted;
        
        /// <summary>
        /// An event raised after completion of the async GetOrders operation.
        /// </summary>
        public event System.EventHandler<GetOrdersCompletedEventArgs> GetOrdersCompleted;
        
        /// <summary>
        /// An event raised after completion of the async GetOrderStatuses operation.
        /// </summary>
        public event System.EventHandler<GetOrderStatusesCompletedEventArgs> GetOrderStatusesCompleted;
        
        /// <summary>
        /// An event raised after completion of the async GetCustomers operation.
        /// </summary>
        public event System.EventHandler<GetCustomersCompletedEventArgs> GetCustomersCompleted;
        
        /// <summary>
        /// An event raised after completion of the async GetOrderDetails operation.
        /// </summary>
        public event System.EventHandler<GetOrderDetailsCompletedEventArgs> GetOrderDetailsCompleted;
        
        /// <summary>
        /// An event raised after completion of the async GetProducts operation.
        /// </summary>
        public event System.EventHandler<GetProductsCompletedEventArgs> GetProductsCompleted;
        
        /// <summary>
        /// An event raised after completion of the async GetShippers operation.
        /// </summary>
        public event System.EventHandler<GetShippersCompletedEventArgs> GetShippersCompleted;
        
        /// <summary>
        /// An event raised after completion of the async UpdateCustomer operation.
        /// </summary>
        public event System.EventHandler<UpdateCustomerCompletedEventArgs> UpdateCustomerCompleted;
        
        /// <summary>
        /// An event raised after completion of the async UpdateEmployee operation.
        /// </summary>
        public event System.EventHandler<UpdateEmployeeCompletedEventArgs> UpdateEmployeeCompleted;
        
        /// <summary>
        /// An event raised after completion of the async UpdateOrder operation.
        /// </summary>
        public event System.EventHandler<UpdateOrderCompletedEventArgs> UpdateOrderCompleted;
        
        /// <summary>
        /// An event raised after completion of the async UpdateOrderDetail operation.
        /// </summary>
        public event System.EventHandler<UpdateOrderDetailCompletedEventArgs> UpdateOrderDetailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        /// <summary>
        /// The BeginCreateCustomer operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginCreateCustomer(CreateCustomerRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateCustomer(request, callback, asyncState);
        }

        /// <summary>
        /// The EndCreateCustomer operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCustomerResponse INorthwindService.EndCreateCustomer(System.IAsyncResult result) {
            return base.Channel.EndCreateCustomer(result);
        }
        
        private System.IAsyncResult OnBeginCreateCustomer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CreateCustomerRequest request = ((CreateCustomerRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginCreateCustomer(request, callback, asyncState);
        }
        
        private object[] OnEndCreateCustomer(System.IAsyncResult result) {
            CreateCustomerResponse retVal = ((INorthwindService)(this)).EndCreateCustomer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateCustomerCompleted(object state) {
            if ((this.CreateCustomerCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateCustomerCompleted(this, new CreateCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The CreateCustomerAsync operation.
        /// </summary>
        public void CreateCustomerAsync(CreateCustomerRequest request) {
            this.CreateCustomerAsync(request, null);
        }
        
        public void CreateCustomerAsync(CreateCustomerRequest request, object userState) {
            if ((this.onBeginCreateCustomerDelegate == null)) {
                this.onBeginCreateCustomerDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginCreateCustomer);
            }
            if ((this.onEndCreateCustomerDelegate == null)) {
                this.onEndCreateCustomerDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndCreateCustomer);
            }
            if ((this.onCreateCustomerCompletedDelegate == null)) {
                this.onCreateCustomerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateCustomerCompleted);
            }
            base.InvokeAsync(this.onBeginCreateCustomerDelegate, new object[] {
                        request}, this.onEndCreateCustomerDelegate, this.onCreateCustomerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginDeleteOrderDetail operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginDeleteOrderDetail(DeleteOrderDetailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteOrderDetail(request, callback, asyncState);
        }

        /// <summary>
        /// The EndDeleteOrderDetail operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteOrderDetailResponse INorthwindService.EndDeleteOrderDetail(System.IAsyncResult result) {
            return base.Channel.EndDeleteOrderDetail(result);
        }
        
        private System.IAsyncResult OnBeginDeleteOrderDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DeleteOrderDetailRequest request = ((DeleteOrderDetailRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginDeleteOrderDetail(request, callback, asyncState);
        }
        
        private object[] OnEndDeleteOrderDetail(System.IAsyncResult result) {
            DeleteOrderDetailResponse retVal = ((INorthwindService)(this)).EndDeleteOrderDetail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteOrderDetailCompleted(object state) {
            if ((this.DeleteOrderDetailCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteOrderDetailCompleted(this, new DeleteOrderDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The DeleteOrderDetailAsync operation.
        /// </summary>
        public void DeleteOrderDetailAsync(DeleteOrderDetailRequest request) {
            this.DeleteOrderDetailAsync(request, null);
        }
        
        public void DeleteOrderDetailAsync(DeleteOrderDetailRequest request, object userState) {
            if ((this.onBeginDeleteOrderDetailDelegate == null)) {
                this.onBeginDeleteOrderDetailDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginDeleteOrderDetail);
            }
            if ((this.onEndDeleteOrderDetailDelegate == null)) {
                this.onEndDeleteOrderDetailDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndDeleteOrderDetail);
            }
            if ((this.onDeleteOrderDetailCompletedDelegate == null)) {
                this.onDeleteOrderDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteOrderDetailCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteOrderDetailDelegate, new object[] {
                        request}, this.onEndDeleteOrderDetailDelegate, this.onDeleteOrderDetailCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginGetEmployees operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginGetEmployees(GetEmployeesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEmployees(request, callback, asyncState);
        }

        /// <summary>
        /// The EndGetEmployees operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEmployeesResponse INorthwindService.EndGetEmployees(System.IAsyncResult result) {
            return base.Channel.EndGetEmployees(result);
        }
        
        private System.IAsyncResult OnBeginGetEmployees(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetEmployeesRequest request = ((GetEmployeesRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginGetEmployees(request, callback, asyncState);
        }
        
        private object[] OnEndGetEmployees(System.IAsyncResult result) {
            GetEmployeesResponse retVal = ((INorthwindService)(this)).EndGetEmployees(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEmployeesCompleted(object state) {
            if ((this.GetEmployeesCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEmployeesCompleted(this, new GetEmployeesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The GetEmployeesAsync operation.
        /// </summary>
        public void GetEmployeesAsync(GetEmployeesRequest request) {
            this.GetEmployeesAsync(request, null);
        }
        
        public void GetEmployeesAsync(GetEmployeesRequest request, object userState) {
            if ((this.onBeginGetEmployeesDelegate == null)) {
                this.onBeginGetEmployeesDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginGetEmployees);
            }
            if ((this.onEndGetEmployeesDelegate == null)) {
                this.onEndGetEmployeesDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndGetEmployees);
            }
            if ((this.onGetEmployeesCompletedDelegate == null)) {
                this.onGetEmployeesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEmployeesCompleted);
            }
            base.InvokeAsync(this.onBeginGetEmployeesDelegate, new object[] {
                        request}, this.onEndGetEmployeesDelegate, this.onGetEmployeesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginGetCategories operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginGetCategories(GetCategoriesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCategories(request, callback, asyncState);
        }

        /// <summary>
        /// The EndGetCategories operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCategoriesResponse INorthwindService.EndGetCategories(System.IAsyncResult result) {
            return base.Channel.EndGetCategories(result);
        }
        
        private System.IAsyncResult OnBeginGetCategories(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetCategoriesRequest request = ((GetCategoriesRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginGetCategories(request, callback, asyncState);
        }
        
        private object[] OnEndGetCategories(System.IAsyncResult result) {
            GetCategoriesResponse retVal = ((INorthwindService)(this)).EndGetCategories(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCategoriesCompleted(object state) {
            if ((this.GetCategoriesCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCategoriesCompleted(this, new GetCategoriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The GetCategoriesAsync operation.
        /// </summary>
        public void GetCategoriesAsync(GetCategoriesRequest request) {
            this.GetCategoriesAsync(request, null);
        }
        
        public void GetCategoriesAsync(GetCategoriesRequest request, object userState) {
            if ((this.onBeginGetCategoriesDelegate == null)) {
                this.onBeginGetCategoriesDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginGetCategories);
            }
            if ((this.onEndGetCategoriesDelegate == null)) {
                this.onEndGetCategoriesDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndGetCategories);
            }
            if ((this.onGetCategoriesCompletedDelegate == null)) {
                this.onGetCategoriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCategoriesCompleted);
            }
            base.InvokeAsync(this.onBeginGetCategoriesDelegate, new object[] {
                        request}, this.onEndGetCategoriesDelegate, this.onGetCategoriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginGetOrders operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginGetOrders(GetOrdersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrders(request, callback, asyncState);
        }

        /// <summary>
        /// The EndGetOrders operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrdersResponse INorthwindService.EndGetOrders(System.IAsyncResult result) {
            return base.Channel.EndGetOrders(result);
        }
        
        private System.IAsyncResult OnBeginGetOrders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetOrdersRequest request = ((GetOrdersRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginGetOrders(request, callback, asyncState);
        }
        
        private object[] OnEndGetOrders(System.IAsyncResult result) {
            GetOrdersResponse retVal = ((INorthwindService)(this)).EndGetOrders(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOrdersCompleted(object state) {
            if ((this.GetOrdersCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrdersCompleted(this, new GetOrdersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The GetOrdersAsync operation.
        /// </summary>
        public void GetOrdersAsync(GetOrdersRequest request) {
            this.GetOrdersAsync(request, null);
        }
        
        public void GetOrdersAsync(GetOrdersRequest request, object userState) {
            if ((this.onBeginGetOrdersDelegate == null)) {
                this.onBeginGetOrdersDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginGetOrders);
            }
            if ((this.onEndGetOrdersDelegate == null)) {
                this.onEndGetOrdersDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndGetOrders);
            }
            if ((this.onGetOrdersCompletedDelegate == null)) {
                this.onGetOrdersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrdersCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrdersDelegate, new object[] {
                        request}, this.onEndGetOrdersDelegate, this.onGetOrdersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginGetOrderStatuses operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginGetOrderStatuses(GetOrderStatusesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrderStatuses(request, callback, asyncState);
        }

        /// <summary>
        /// The EndGetOrderStatuses operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrderStatusesResponse INorthwindService.EndGetOrderStatuses(System.IAsyncResult result) {
            return base.Channel.EndGetOrderStatuses(result);
        }
        
        private System.IAsyncResult OnBeginGetOrderStatuses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetOrderStatusesRequest request = ((GetOrderStatusesRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginGetOrderStatuses(request, callback, asyncState);
        }
        
        private object[] OnEndGetOrderStatuses(System.IAsyncResult result) {
            GetOrderStatusesResponse retVal = ((INorthwindService)(this)).EndGetOrderStatuses(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOrderStatusesCompleted(object state) {
            if ((this.GetOrderStatusesCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrderStatusesCompleted(this, new GetOrderStatusesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The GetOrderStatusesAsync operation.
        /// </summary>
        public void GetOrderStatusesAsync(GetOrderStatusesRequest request) {
            this.GetOrderStatusesAsync(request, null);
        }
        
        public void GetOrderStatusesAsync(GetOrderStatusesRequest request, object userState) {
            if ((this.onBeginGetOrderStatusesDelegate == null)) {
                this.onBeginGetOrderStatusesDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginGetOrderStatuses);
            }
            if ((this.onEndGetOrderStatusesDelegate == null)) {
                this.onEndGetOrderStatusesDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndGetOrderStatuses);
            }
            if ((this.onGetOrderStatusesCompletedDelegate == null)) {
                this.onGetOrderStatusesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrderStatusesCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrderStatusesDelegate, new object[] {
                        request}, this.onEndGetOrderStatusesDelegate, this.onGetOrderStatusesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginGetCustomers operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginGetCustomers(GetCustomersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCustomers(request, callback, asyncState);
        }

        /// <summary>
        /// The EndGetCustomers operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomersResponse INorthwindService.EndGetCustomers(System.IAsyncResult result) {
            return base.Channel.EndGetCustomers(result);
        }
        
        private System.IAsyncResult OnBeginGetCustomers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetCustomersRequest request = ((GetCustomersRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginGetCustomers(request, callback, asyncState);
        }
        
        private object[] OnEndGetCustomers(System.IAsyncResult result) {
            GetCustomersResponse retVal = ((INorthwindService)(this)).EndGetCustomers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCustomersCompleted(object state) {
            if ((this.GetCustomersCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCustomersCompleted(this, new GetCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The GetCustomersAsync operation.
        /// </summary>
        public void GetCustomersAsync(GetCustomersRequest request) {
            this.GetCustomersAsync(request, null);
        }
        
        public void GetCustomersAsync(GetCustomersRequest request, object userState) {
            if ((this.onBeginGetCustomersDelegate == null)) {
                this.onBeginGetCustomersDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginGetCustomers);
            }
            if ((this.onEndGetCustomersDelegate == null)) {
                this.onEndGetCustomersDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndGetCustomers);
            }
            if ((this.onGetCustomersCompletedDelegate == null)) {
                this.onGetCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCustomersCompleted);
            }
            base.InvokeAsync(this.onBeginGetCustomersDelegate, new object[] {
                        request}, this.onEndGetCustomersDelegate, this.onGetCustomersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginGetOrderDetails operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginGetOrderDetails(GetOrderDetailsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrderDetails(request, callback, asyncState);
        }

        /// <summary>
        /// The EndGetOrderDetails operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrderDetailsResponse INorthwindService.EndGetOrderDetails(System.IAsyncResult result) {
            return base.Channel.EndGetOrderDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetOrderDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetOrderDetailsRequest request = ((GetOrderDetailsRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginGetOrderDetails(request, callback, asyncState);
        }
        
        private object[] OnEndGetOrderDetails(System.IAsyncResult result) {
            GetOrderDetailsResponse retVal = ((INorthwindService)(this)).EndGetOrderDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOrderDetailsCompleted(object state) {
            if ((this.GetOrderDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrderDetailsCompleted(this, new GetOrderDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The GetOrderDetailsAsync operation.
        /// </summary>
        public void GetOrderDetailsAsync(GetOrderDetailsRequest request) {
            this.GetOrderDetailsAsync(request, null);
        }
        
        public void GetOrderDetailsAsync(GetOrderDetailsRequest request, object userState) {
            if ((this.onBeginGetOrderDetailsDelegate == null)) {
                this.onBeginGetOrderDetailsDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginGetOrderDetails);
            }
            if ((this.onEndGetOrderDetailsDelegate == null)) {
                this.onEndGetOrderDetailsDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndGetOrderDetails);
            }
            if ((this.onGetOrderDetailsCompletedDelegate == null)) {
                this.onGetOrderDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrderDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrderDetailsDelegate, new object[] {
                        request}, this.onEndGetOrderDetailsDelegate, this.onGetOrderDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginGetProducts operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginGetProducts(GetProductsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProducts(request, callback, asyncState);
        }

        /// <summary>
        /// The EndGetProducts operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductsResponse INorthwindService.EndGetProducts(System.IAsyncResult result) {
            return base.Channel.EndGetProducts(result);
        }
        
        private System.IAsyncResult OnBeginGetProducts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetProductsRequest request = ((GetProductsRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginGetProducts(request, callback, asyncState);
        }
        
        private object[] OnEndGetProducts(System.IAsyncResult result) {
            GetProductsResponse retVal = ((INorthwindService)(this)).EndGetProducts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProductsCompleted(object state) {
            if ((this.GetProductsCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProductsCompleted(this, new GetProductsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The GetProductsAsync operation.
        /// </summary>
        public void GetProductsAsync(GetProductsRequest request) {
            this.GetProductsAsync(request, null);
        }
        
        public void GetProductsAsync(GetProductsRequest request, object userState) {
            if ((this.onBeginGetProductsDelegate == null)) {
                this.onBeginGetProductsDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginGetProducts);
            }
            if ((this.onEndGetProductsDelegate == null)) {
                this.onEndGetProductsDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndGetProducts);
            }
            if ((this.onGetProductsCompletedDelegate == null)) {
                this.onGetProductsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProductsCompleted);
            }
            base.InvokeAsync(this.onBeginGetProductsDelegate, new object[] {
                        request}, this.onEndGetProductsDelegate, this.onGetProductsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginGetShippers operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginGetShippers(GetShippersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetShippers(request, callback, asyncState);
        }

        /// <summary>
        /// The EndGetShippers operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetShippersResponse INorthwindService.EndGetShippers(System.IAsyncResult result) {
            return base.Channel.EndGetShippers(result);
        }
        
        private System.IAsyncResult OnBeginGetShippers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetShippersRequest request = ((GetShippersRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginGetShippers(request, callback, asyncState);
        }
        
        private object[] OnEndGetShippers(System.IAsyncResult result) {
            GetShippersResponse retVal = ((INorthwindService)(this)).EndGetShippers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetShippersCompleted(object state) {
            if ((this.GetShippersCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetShippersCompleted(this, new GetShippersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The GetShippersAsync operation.
        /// </summary>
        public void GetShippersAsync(GetShippersRequest request) {
            this.GetShippersAsync(request, null);
        }
        
        public void GetShippersAsync(GetShippersRequest request, object userState) {
            if ((this.onBeginGetShippersDelegate == null)) {
                this.onBeginGetShippersDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginGetShippers);
            }
            if ((this.onEndGetShippersDelegate == null)) {
                this.onEndGetShippersDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndGetShippers);
            }
            if ((this.onGetShippersCompletedDelegate == null)) {
                this.onGetShippersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetShippersCompleted);
            }
            base.InvokeAsync(this.onBeginGetShippersDelegate, new object[] {
                        request}, this.onEndGetShippersDelegate, this.onGetShippersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginUpdateCustomer operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginUpdateCustomer(UpdateCustomerRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateCustomer(request, callback, asyncState);
        }

        /// <summary>
        /// The EndUpdateCustomer operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateCustomerResponse INorthwindService.EndUpdateCustomer(System.IAsyncResult result) {
            return base.Channel.EndUpdateCustomer(result);
        }
        
        private System.IAsyncResult OnBeginUpdateCustomer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UpdateCustomerRequest request = ((UpdateCustomerRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginUpdateCustomer(request, callback, asyncState);
        }
        
        private object[] OnEndUpdateCustomer(System.IAsyncResult result) {
            UpdateCustomerResponse retVal = ((INorthwindService)(this)).EndUpdateCustomer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateCustomerCompleted(object state) {
            if ((this.UpdateCustomerCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateCustomerCompleted(this, new UpdateCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The UpdateCustomerAsync operation.
        /// </summary>
        public void UpdateCustomerAsync(UpdateCustomerRequest request) {
            this.UpdateCustomerAsync(request, null);
        }
        
        public void UpdateCustomerAsync(UpdateCustomerRequest request, object userState) {
            if ((this.onBeginUpdateCustomerDelegate == null)) {
                this.onBeginUpdateCustomerDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginUpdateCustomer);
            }
            if ((this.onEndUpdateCustomerDelegate == null)) {
                this.onEndUpdateCustomerDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndUpdateCustomer);
            }
            if ((this.onUpdateCustomerCompletedDelegate == null)) {
                this.onUpdateCustomerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateCustomerCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateCustomerDelegate, new object[] {
                        request}, this.onEndUpdateCustomerDelegate, this.onUpdateCustomerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginUpdateEmployee operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginUpdateEmployee(UpdateEmployeeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateEmployee(request, callback, asyncState);
        }

        /// <summary>
        /// The EndUpdateEmployee operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateEmployeeResponse INorthwindService.EndUpdateEmployee(System.IAsyncResult result) {
            return base.Channel.EndUpdateEmployee(result);
        }
        
        private System.IAsyncResult OnBeginUpdateEmployee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UpdateEmployeeRequest request = ((UpdateEmployeeRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginUpdateEmployee(request, callback, asyncState);
        }
        
        private object[] OnEndUpdateEmployee(System.IAsyncResult result) {
            UpdateEmployeeResponse retVal = ((INorthwindService)(this)).EndUpdateEmployee(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateEmployeeCompleted(object state) {
            if ((this.UpdateEmployeeCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateEmployeeCompleted(this, new UpdateEmployeeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The UpdateEmployeeAsync operation.
        /// </summary>
        public void UpdateEmployeeAsync(UpdateEmployeeRequest request) {
            this.UpdateEmployeeAsync(request, null);
        }
        
        public void UpdateEmployeeAsync(UpdateEmployeeRequest request, object userState) {
            if ((this.onBeginUpdateEmployeeDelegate == null)) {
                this.onBeginUpdateEmployeeDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginUpdateEmployee);
            }
            if ((this.onEndUpdateEmployeeDelegate == null)) {
                this.onEndUpdateEmployeeDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndUpdateEmployee);
            }
            if ((this.onUpdateEmployeeCompletedDelegate == null)) {
                this.onUpdateEmployeeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateEmployeeCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateEmployeeDelegate, new object[] {
                        request}, this.onEndUpdateEmployeeDelegate, this.onUpdateEmployeeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginUpdateOrder operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginUpdateOrder(UpdateOrderRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOrder(request, callback, asyncState);
        }

        /// <summary>
        /// The EndUpdateOrder operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateOrderResponse INorthwindService.EndUpdateOrder(System.IAsyncResult result) {
            return base.Channel.EndUpdateOrder(result);
        }
        
        private System.IAsyncResult OnBeginUpdateOrder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UpdateOrderRequest request = ((UpdateOrderRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginUpdateOrder(request, callback, asyncState);
        }
        
        private object[] OnEndUpdateOrder(System.IAsyncResult result) {
            UpdateOrderResponse retVal = ((INorthwindService)(this)).EndUpdateOrder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateOrderCompleted(object state) {
            if ((this.UpdateOrderCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateOrderCompleted(this, new UpdateOrderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The UpdateOrderAsync operation.
        /// </summary>
        public void UpdateOrderAsync(UpdateOrderRequest request) {
            this.UpdateOrderAsync(request, null);
        }
        
        public void UpdateOrderAsync(UpdateOrderRequest request, object userState) {
            if ((this.onBeginUpdateOrderDelegate == null)) {
                this.onBeginUpdateOrderDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginUpdateOrder);
            }
            if ((this.onEndUpdateOrderDelegate == null)) {
                this.onEndUpdateOrderDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndUpdateOrder);
            }
            if ((this.onUpdateOrderCompletedDelegate == null)) {
                this.onUpdateOrderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateOrderCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateOrderDelegate, new object[] {
                        request}, this.onEndUpdateOrderDelegate, this.onUpdateOrderCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The BeginUpdateOrderDetail operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult INorthwindService.BeginUpdateOrderDetail(UpdateOrderDetailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOrderDetail(request, callback, asyncState);
        }

        /// <summary>
        /// The EndUpdateOrderDetail operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateOrderDetailResponse INorthwindService.EndUpdateOrderDetail(System.IAsyncResult result) {
            return base.Channel.EndUpdateOrderDetail(result);
        }
        
        private System.IAsyncResult OnBeginUpdateOrderDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UpdateOrderDetailRequest request = ((UpdateOrderDetailRequest)(inValues[0]));
            return ((INorthwindService)(this)).BeginUpdateOrderDetail(request, callback, asyncState);
        }
        
        private object[] OnEndUpdateOrderDetail(System.IAsyncResult result) {
            UpdateOrderDetailResponse retVal = ((INorthwindService)(this)).EndUpdateOrderDetail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateOrderDetailCompleted(object state) {
            if ((this.UpdateOrderDetailCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateOrderDetailCompleted(this, new UpdateOrderDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The UpdateOrderDetailAsync operation.
        /// </summary>
        public void UpdateOrderDetailAsync(UpdateOrderDetailRequest request) {
            this.UpdateOrderDetailAsync(request, null);
        }
        
        public void UpdateOrderDetailAsync(UpdateOrderDetailRequest request, object userState) {
            if ((this.onBeginUpdateOrderDetailDelegate == null)) {
                this.onBeginUpdateOrderDetailDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginUpdateOrderDetail);
            }
            if ((this.onEndUpdateOrderDetailDelegate == null)) {
                this.onEndUpdateOrderDetailDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndUpdateOrderDetail);
            }
            if ((this.onUpdateOrderDetailCompletedDelegate == null)) {
                this.onUpdateOrderDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateOrderDetailCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateOrderDetailDelegate, new object[] {
                        request}, this.onEndUpdateOrderDetailDelegate, this.onUpdateOrderDetailCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INorthwindService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<INorthwindService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<INorthwindService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override INorthwindService CreateChannel() {
            return new NorthwindServiceClientChannel(this);
        }
        
        private class NorthwindServiceClientChannel : System.ServiceModel.ClientBase<INorthwindService>.ChannelBase<INorthwindService>, INorthwindService {
            
            public NorthwindServiceClientChannel(System.ServiceModel.ClientBase<INorthwindService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginCreateCustomer(CreateCustomerRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateCustomer", _args, callback, asyncState);
                return _result;
            }
            
            public CreateCustomerResponse EndCreateCustomer(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateCustomerResponse _result = ((CreateCustomerResponse)(base.EndInvoke("CreateCustomer", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteOrderDetail(DeleteOrderDetailRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteOrderDetail", _args, callback, asyncState);
                return _result;
            }
            
            public DeleteOrderDetailResponse EndDeleteOrderDetail(System.IAsyncResult result) {
                object[] _args = new object[0];
                DeleteOrderDetailResponse _result = ((DeleteOrderDetailResponse)(base.EndInvoke("DeleteOrderDetail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetEmployees(GetEmployeesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetEmployees", _args, callback, asyncState);
                return _result;
            }
            
            public GetEmployeesResponse EndGetEmployees(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetEmployeesResponse _result = ((GetEmployeesResponse)(base.EndInvoke("GetEmployees", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCategories(GetCategoriesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetCategories", _args, callback, asyncState);
                return _result;
            }
            
            public GetCategoriesResponse EndGetCategories(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCategoriesResponse _result = ((GetCategoriesResponse)(base.EndInvoke("GetCategories", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetOrders(GetOrdersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOrders", _args, callback, asyncState);
                return _result;
            }
            
            public GetOrdersResponse EndGetOrders(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetOrdersResponse _result = ((GetOrdersResponse)(base.EndInvoke("GetOrders", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetOrderStatuses(GetOrderStatusesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOrderStatuses", _args, callback, asyncState);
                return _result;
            }
            
            public GetOrderStatusesResponse EndGetOrderStatuses(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetOrderStatusesResponse _result = ((GetOrderStatusesResponse)(base.EndInvoke("GetOrderStatuses", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCustomers(GetCustomersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetCustomers", _args, callback, asyncState);
                return _result;
            }
            
            public GetCustomersResponse EndGetCustomers(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCustomersResponse _result = ((GetCustomersResponse)(base.EndInvoke("GetCustomers", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetOrderDetails(GetOrderDetailsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOrderDetails", _args, callback, asyncState);
                return _result;
            }
            
            public GetOrderDetailsResponse EndGetOrderDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetOrderDetailsResponse _result = ((GetOrderDetailsResponse)(base.EndInvoke("GetOrderDetails", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetProducts(GetProductsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetProducts", _args, callback, asyncState);
                return _result;
            }
            
            public GetProductsResponse EndGetProducts(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetProductsResponse _result = ((GetProductsResponse)(base.EndInvoke("GetProducts", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetShippers(GetShippersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetShippers", _args, callback, asyncState);
                return _result;
            }
            
            public GetShippersResponse EndGetShippers(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetShippersResponse _result = ((GetShippersResponse)(base.EndInvoke("GetShippers", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateCustomer(UpdateCustomerRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateCustomer", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateCustomerResponse EndUpdateCustomer(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateCustomerResponse _result = ((UpdateCustomerResponse)(base.EndInvoke("UpdateCustomer", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateEmployee(UpdateEmployeeRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateEmployee", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateEmployeeResponse EndUpdateEmployee(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateEmployeeResponse _result = ((UpdateEmployeeResponse)(base.EndInvoke("UpdateEmployee", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateOrder(UpdateOrderRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateOrder", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateOrderResponse EndUpdateOrder(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateOrderResponse _result = ((UpdateOrderResponse)(base.EndInvoke("UpdateOrder", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateOrderDetail(UpdateOrderDetailRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateOrderDetail", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateOrderDetailResponse EndUpdateOrderDetail(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateOrderDetailResponse _result = ((UpdateOrderDetailResponse)(base.EndInvoke("UpdateOrderDetail", _args, result)));
                return _result;
            }
        }
    }
}
