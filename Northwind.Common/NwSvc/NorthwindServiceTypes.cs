// The data part of the service reference: the data contracts, request and response messages and completed-event
// arguments that the generated client (NorthwindServiceClient.cs) and the models' assemblers use.
namespace Northwind.Common.NwSvc
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract read and written by DataContractSerializer. Its DataMember attributes give no
    /// Order, so the members go on the wire in alphabetical order, not in the order declared here.
    /// Every member is a string, so an element missing from a message reads as null.
    /// </summary>
    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class Customer
    {
        /// <summary>
        /// Order.CustomerId and the entries of GetOrdersRequest.CustomerIds refer to this key. The
        /// service in this document matches them by ordinal, case-sensitive string equality.
        /// </summary>
        [DataMember] public string CustomerId { get; set; }
        [DataMember] public string CompanyName { get; set; }
        [DataMember] public string ContactName { get; set; }
        [DataMember] public string ContactTitle { get; set; }
        [DataMember] public string Address { get; set; }
        [DataMember] public string City { get; set; }
        [DataMember] public string Region { get; set; }
        [DataMember] public string PostalCode { get; set; }
        [DataMember] public string Country { get; set; }
        [DataMember] public string Phone { get; set; }
        [DataMember] public string Fax { get; set; }
    }

    /// <summary>
    /// An order carries its foreign ids (CustomerId, EmployeeId, ShipVia, OrderStatusId) and,
    /// beside them, the nested records those ids name. The service in this document sends both: the
    /// ids from its data file and the records it looks up from them.
    /// </summary>
    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class Order
    {
        [DataMember] public int? OrderId { get; set; }
        [DataMember] public string CustomerId { get; set; }
        [DataMember] public int? EmployeeId { get; set; }
        [DataMember] public System.DateTime? OrderDate { get; set; }
        [DataMember] public System.DateTime? RequiredDate { get; set; }
        [DataMember] public System.DateTime? ShippedDate { get; set; }
        /// <summary>
        /// The service in this document finds the Shipper whose ShipperId equals this value. Both
        /// are int?, so null equals null: an order with no ShipVia gets the first shipper whose
        /// ShipperId is also null, if there is one.
        /// </summary>
        [DataMember] public int? ShipVia { get; set; }
        [DataMember] public decimal? Freight { get; set; }
        [DataMember] public string ShipName { get; set; }
        [DataMember] public string ShipAddress { get; set; }
        [DataMember] public string ShipCity { get; set; }
        [DataMember] public string ShipRegion { get; set; }
        [DataMember] public string ShipPostalCode { get; set; }
        [DataMember] public string ShipCountry { get; set; }
        /// <summary>
        /// This is not nullable, unlike OrderStatus.OrderStatusId (short?), so an omitted element
        /// reads as 0. In the service's comparison this value is lifted to short?, so a status
        /// whose id is null never matches.
        /// </summary>
        [DataMember] public short OrderStatusId { get; set; }
        [DataMember] public float? Lat { get; set; }
        [DataMember] public float? Lon { get; set; }
        /// <summary>
        /// Shipper, OrderStatus, Customer and Employee are nested copies of related records sent
        /// inside the order. The service in this document fills them from the ids above before
        /// replying, and each stays null when no record matches.
        /// </summary>
        [DataMember] public Shipper Shipper { get; set; }
        [DataMember] public OrderStatus OrderStatus { get; set; }
        /// <summary>
        /// Detail lines travel inside the order, and the service fills each line's Product from its
        /// ProductId.
        /// </summary>
        [DataMember] public OrderDetail[] OrderDetails { get; set; }
        [DataMember] public Customer Customer { get; set; }
        [DataMember] public Employee Employee { get; set; }
    }

    /// <summary>
    /// One line of an order, keyed by OrderId and ProductId.
    /// </summary>
    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class OrderDetail
    {
        /// <summary>
        /// Unlike most ids in these contracts, OrderDetail's numbers are not nullable. An omitted
        /// element reads as 0, or 0.0 for Discount, rather than null.
        /// </summary>
        [DataMember] public int OrderId { get; set; }
        [DataMember] public int ProductId { get; set; }
        [DataMember] public decimal UnitPrice { get; set; }
        /// <summary>
        /// A short holds at most 32767 per line.
        /// </summary>
        [DataMember] public short Quantity { get; set; }
        [DataMember] public float Discount { get; set; }
        /// <summary>
        /// The service sets this to the product whose ProductId (int?) equals this line's
        /// ProductId. The int is lifted for the comparison, so a product with a null id never
        /// matches.
        /// </summary>
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class Product
    {
        [DataMember] public int? ProductId { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public int? SupplierId { get; set; }
        [DataMember] public int? CategoryId { get; set; }
        [DataMember] public string QuantityPerUnit { get; set; }
        [DataMember] public decimal? UnitPrice { get; set; }
        [DataMember] public short? UnitsInStock { get; set; }
        [DataMember] public short? UnitsOnOrder { get; set; }
        [DataMember] public short? ReorderLevel { get; set; }
        /// <summary>
        /// This is not nullable, so a product whose message omits it reads as not discontinued.
        /// </summary>
        [DataMember] public bool Discontinued { get; set; }
    }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class Shipper
    {
        /// <summary>
        /// This is matched against Order.ShipVia, not against a member named ShipperId on the
        /// order.
        /// </summary>
        [DataMember] public int? ShipperId { get; set; }
        [DataMember] public string CompanyName { get; set; }
        [DataMember] public string Phone { get; set; }
    }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class OrderStatus
    {
        /// <summary>
        /// This is nullable while Order.OrderStatusId is not, so a status without an id can never
        /// be chosen for an order.
        /// </summary>
        [DataMember] public short? OrderStatusId { get; set; }
        [DataMember] public string OrderStatusValue { get; set; }
    }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class Employee
    {
        /// <summary>
        /// This is matched against Order.EmployeeId; both are int?, so null equals null in that
        /// comparison.
        /// </summary>
        [DataMember] public int? EmployeeId { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string FirstName { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string TitleOfCourtesy { get; set; }
        [DataMember] public System.DateTime? BirthDate { get; set; }
        [DataMember] public System.DateTime? HireDate { get; set; }
        [DataMember] public string Address { get; set; }
        [DataMember] public string City { get; set; }
        [DataMember] public string Region { get; set; }
        [DataMember] public string PostalCode { get; set; }
        [DataMember] public string Country { get; set; }
        [DataMember] public string HomePhone { get; set; }
        [DataMember] public string Extension { get; set; }
        /// <summary>
        /// A byte[] goes on the wire as base64 text, four characters for every three bytes, so a
        /// 3000-byte photo becomes 4000 characters in the message.
        /// </summary>
        [DataMember] public byte[] Photo { get; set; }
        [DataMember] public string Notes { get; set; }
        [DataMember] public int? ReportsTo { get; set; }
    }

    /// <summary>
    /// This request carries no members because GetCustomers takes no parameters; the service in
    /// this document answers with every customer it holds.
    /// </summary>
    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetCustomersRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetCustomersResponse
    {
        /// <summary>
        /// The contract has no paging members, so every customer travels in this one array.
        /// </summary>
        [DataMember] public Customer[] Customers { get; set; }
    }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetOrdersRequest
    {
        /// <summary>
        /// Orders are selected by their CustomerId. For example, {"A", "B"} returns the orders of
        /// customers "A" and "B", while "a" matches neither.
        /// </summary>
        [DataMember] public string[] CustomerIds { get; set; }
    }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetOrdersResponse
    {
        /// <summary>
        /// When no id matched, the service here sends an empty array rather than null, because
        /// ToArray of an empty filter gives an empty array.
        /// </summary>
        [DataMember] public Order[] Orders { get; set; }
    }

    /// <summary>
    /// This and the following request and response pairs declare no members, so each serializes as
    /// an empty element and carries no data in either direction.
    /// </summary>
    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class CreateCustomerRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class CreateCustomerResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class DeleteOrderDetailRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class DeleteOrderDetailResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetEmployeesRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetEmployeesResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetCategoriesRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetCategoriesResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetOrderStatusesRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetOrderStatusesResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetOrderDetailsRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetOrderDetailsResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetProductsRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetProductsResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetShippersRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class GetShippersResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class UpdateCustomerRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class UpdateCustomerResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class UpdateEmployeeRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class UpdateEmployeeResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class UpdateOrderRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class UpdateOrderResponse { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class UpdateOrderDetailRequest { }

    [DataContract(Namespace = "http://services.example/NWService/2008/08")]
    public class UpdateOrderDetailResponse { }

    /// <summary>
    /// This exposes no Result, only what AsyncCompletedEventArgs holds (Error, Cancelled and
    /// UserState), so a handler learns just whether the call succeeded. The other completed-event
    /// args below without a results field have the same shape.
    /// </summary>
    public class CreateCustomerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public CreateCustomerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class DeleteOrderDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public DeleteOrderDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class GetEmployeesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public GetEmployeesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class GetCategoriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public GetCategoriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class GetOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// The generated client's result array; element 0 holds the response message.
        /// </summary>
        private readonly object[] results;

        public GetOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Check Error and Cancelled before reading this, or catch its exceptions.
        /// RaiseExceptionIfNecessary throws InvalidOperationException when the call was cancelled,
        /// and a TargetInvocationException wrapping Error when the call failed.
        /// </summary>
        public GetOrdersResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                // Only the first element is read. An empty array throws IndexOutOfRangeException,
                // and an element of another type throws InvalidCastException.
                return (GetOrdersResponse)results[0];
            }
        }
    }

    public class GetOrderStatusesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public GetOrderStatusesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class GetCustomersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private readonly object[] results;

        public GetCustomersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// This has the same guard as GetOrdersCompletedEventArgs.Result: an error or a
        /// cancellation throws before the cast, so any response returned comes from a call that
        /// completed without error.
        /// </summary>
        public GetCustomersResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (GetCustomersResponse)results[0];
            }
        }
    }

    public class GetOrderDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public GetOrderDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class GetProductsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public GetProductsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class GetShippersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public GetShippersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class UpdateCustomerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public UpdateCustomerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class UpdateEmployeeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public UpdateEmployeeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class UpdateOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public UpdateOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class UpdateOrderDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public UpdateOrderDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }
}
