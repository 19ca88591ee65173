/*
 * Prism module discovered through its MEF export; composition sets OrderController from the
 * container, and Initialize does no work, so loading the module only brings in that import.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Northwind.Common;

namespace Northwind.Modules.Orders
{
    [ModuleExport(typeof(OrderModule))]
    public class OrderModule : IModule 
    {
        #region Imports

        [Import(typeof (IOrderController))]
        public IOrderController OrderController { get; set; }

        #endregion Imports

        #region IModule

        public OrderModule()
        {
        }

        public void Initialize()
        {
        }

        #endregion
    }
}
