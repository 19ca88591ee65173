/*
 * Picks an item template by runtime type: OrderModel items get the hierarchical order template,
 * OrderDetailModel items the detail template, and anything else gets null.
 */
using Northwind.Common;
using Telerik.Windows.Controls;

namespace Northwind.Modules.Orders
{
    public class OrdersDataTemplateSelector : DataTemplateSelector
    {
        public HierarchicalDataTemplate OrderModelTemplate { get; set; }
        public System.Windows.DataTemplate OrderDetailModelTemplate { get; set; }

        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // The base result is discarded; only the type checks below decide.
            base.SelectTemplate(item, container);

            if (item is OrderModel)
            {
                return OrderModelTemplate;
            }

            if (item is OrderDetailModel)
            {
                return OrderDetailModelTemplate;
            }

            return null;
        }
    }
}
