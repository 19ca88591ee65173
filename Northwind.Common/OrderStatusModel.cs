/*
 * Editable, validating model for an order status that exposes its id and text as change-notifying
 * data wrappers, which the constructor creates and then gathers into a cached list.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using MVVM.Framework;

namespace Northwind.Common
{
	public class OrderStatusModel : BaseEditableValidatingModel
	{
		public OrderStatusModel()
		: base()
		{
			OrderStatusId = new DataWrapper<short?>(this, OrderStatusIdChangeArgs);
			OrderStatusValue = new DataWrapper<string>(this, OrderStatusValueChangeArgs);

			// This runs after both wrappers are assigned, so the helper sees them set rather than
			// null.
			CachedListOfDataWrappers = DataWrapperHelper.GetWrapperProperties(this).ToList();
		}

		DataWrapper<short?> _orderStatusId;
		public DataWrapper<short?> OrderStatusId
		{
		    get { return _orderStatusId; }
		    private set { _orderStatusId = value; NotifyPropertyChanged(OrderStatusIdChangeArgs); }
		}

		DataWrapper<string> _orderStatusValue;
		public DataWrapper<string> OrderStatusValue
		{
		    get { return _orderStatusValue; }
		    private set { _orderStatusValue = value; NotifyPropertyChanged(OrderStatusValueChangeArgs); }
		}

		/// <summary>
		/// Static args are initialized before any instance is constructed, so the constructor can
		/// pass them to each wrapper.
		/// </summary>
		static PropertyChangedEventArgs OrderStatusIdChangeArgs = ObservableHelper.CreateArgs<OrderStatusModel>(x => x.OrderStatusId);
		static PropertyChangedEventArgs OrderStatusValueChangeArgs = ObservableHelper.CreateArgs<OrderStatusModel>(x => x.OrderStatusValue);
	}
}
