/*
 * Serves the order and map view models through instance properties that XAML can bind to, while
 * storing them in static fields shared by every locator instance. The first read of a property
 * whose static field is null runs CompositionInitializer.SatisfyImports, whose import setter fills
 * that field; later reads return the cached instance. The Clear methods null a field so the next
 * read composes again, and Dispose clears only the order view model.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Windows;
using Microsoft.Practices.Prism.MefExtensions;
using Telerik.Windows.Controls.Map;

namespace Northwind.Modules.Orders
{
    public class OrderViewModelLocator
    {
        private static MapOrderViewModel _mapOrderViewModel;
        private static OrderViewModel _orderViewModel;

        public static MapOrderViewModel MapOrderViewModelStatic
        {
            get { return _mapOrderViewModel; }
            set { _mapOrderViewModel = value; }
        }

        /// <summary>
        /// The import setter writes the static field, which is why the getter can return
        /// MapOrderViewModelStatic right after composing.
        /// </summary>
        [Import(typeof(MapOrderViewModel), AllowDefault = false, AllowRecomposition = true)]
        public MapOrderViewModel MapOrderViewModel
        {
            get
            {
                if (_mapOrderViewModel == null)
                {
                   
                        System.ComponentModel.Composition.CompositionInitializer.SatisfyImports(this);
                    
                }

                return MapOrderViewModelStatic;
            }

            set { _mapOrderViewModel = value; }
        }

        public static void ClearMapOrderViewModel()
        {
            _mapOrderViewModel = null;
        }

        public static OrderViewModel OrderViewModelStatic
        {
            get { return _orderViewModel; }
            set { _orderViewModel = value; }
        }

        /// <summary>
        /// Imported by the IOrderViewModel contract that OrderViewModel exports, though the
        /// property is typed as the concrete class.
        /// </summary>
        [Import(typeof (IOrderViewModel), AllowDefault = false, AllowRecomposition = true)]
        public OrderViewModel OrderViewModel
        {
            get
            {
                if (_orderViewModel == null)
                {
                   
                        System.ComponentModel.Composition.CompositionInitializer.SatisfyImports(this);
                    
                }

                return OrderViewModelStatic;
            }

            set { _orderViewModel = value; }
        }

        public static void ClearOrderViewModel()
        {
            _orderViewModel = null;
        }

        public static void Dispose()
        {
            ClearOrderViewModel();
        }
    }
}
