// Stand-in for the Northwind WCF service: hosts GetCustomers and GetOrders over basicHttpBinding on the address it is
// given, answering from the data file northwind.xml beside it. The operations, their actions and messages are those of
// the client's contract (NwSvc.INorthwindService); the data types are the client's own.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using Northwind.Common.NwSvc;

namespace NorthwindService
{
    [ServiceContract(Namespace = "http://services.example/NWService/2008/08", Name = "INorthwindService")]
    public interface INorthwindServiceContract
    {
        [OperationContract(Action = "GetCustomers", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/GetCustomersResponse")]
        GetCustomersResponse GetCustomers(GetCustomersRequest request);

        [OperationContract(Action = "GetOrders", ReplyAction = "http://services.example/NWService/2008/08/INorthwindService/GetOrdersResponse")]
        GetOrdersResponse GetOrders(GetOrdersRequest request);
    }

    /// <summary>
    /// The data file: each order names its customer, shipper, status, employee and products by id.
    /// </summary>
    public class NorthwindData
    {
        public Customer[] Customers { get; set; }
        public Shipper[] Shippers { get; set; }
        public OrderStatus[] OrderStatuses { get; set; }
        public Employee[] Employees { get; set; }
        public Product[] Products { get; set; }
        public Order[] Orders { get; set; }

        public static NorthwindData Load()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "northwind.xml");
            using (var stream = File.OpenRead(file))
                return (NorthwindData)new XmlSerializer(typeof(NorthwindData)).Deserialize(stream);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
    public class NorthwindService : INorthwindServiceContract
    {
        private readonly NorthwindData _data = NorthwindData.Load();

        public GetCustomersResponse GetCustomers(GetCustomersRequest request)
        {
            return new GetCustomersResponse { Customers = _data.Customers };
        }

        /// <summary>
        /// The orders of the customers asked for, each with its customer, shipper, status, employee and detail lines
        /// with their products.
        /// </summary>
        public GetOrdersResponse GetOrders(GetOrdersRequest request)
        {
            Order[] orders = _data.Orders.Where(o => request.CustomerIds.Contains(o.CustomerId)).ToArray();
            foreach (Order order in orders)
            {
                order.Customer = _data.Customers.FirstOrDefault(c => c.CustomerId == order.CustomerId);
                order.Shipper = _data.Shippers.FirstOrDefault(s => s.ShipperId == order.ShipVia);
                order.OrderStatus = _data.OrderStatuses.FirstOrDefault(s => s.OrderStatusId == order.OrderStatusId);
                order.Employee = _data.Employees.FirstOrDefault(e => e.EmployeeId == order.EmployeeId);
                foreach (OrderDetail detail in order.OrderDetails)
                    detail.Product = _data.Products.FirstOrDefault(p => p.ProductId == detail.ProductId);
            }
            return new GetOrdersResponse { Orders = orders };
        }

        public static ServiceHost Start(string address)
        {
            var host = new ServiceHost(new NorthwindService());
            host.AddServiceEndpoint(typeof(INorthwindServiceContract), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, address);
            host.Open();
            return host;
        }

        /// <summary>
        /// NorthwindService ADDRESS serves until it is stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            Start(args[0]);
            Console.WriteLine("Northwind service at " + args[0]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
