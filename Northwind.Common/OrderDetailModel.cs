/*
 * Editable model for one order line, holding order and product ids, unit price, quantity and
 * discount. Each value lives in a DataWrapper created in the constructor with this model and a
 * cached PropertyChangedEventArgs, and the private setters raise change notification when a
 * wrapper is assigned. Once all the wrappers exist, the constructor records them in the inherited
 * CachedListOfDataWrappers. Product is a plain property that raises no notification.
 */
using MVVM.Framework;
using System;
using System.ComponentModel;
using System.Linq;

namespace Northwind.Common
{
  public class OrderDetailModel : BaseEditableValidatingModel
  {
    #region Data Wrapper Properties

    private DataWrapper<Int32> _orderId;
    /// <summary>
    /// Built once per type from the property expression, so every notification reuses the same args
    /// object instead of creating a new one.
    /// </summary>
    private static readonly PropertyChangedEventArgs _orderIdChangeArgs =
        ObservableHelper.CreateArgs<OrderDetailModel>(x => x.OrderId);
    /// <summary>
    /// In the shown code the wrapper is assigned only in the constructor; values change through its
    /// DataValue, not through this setter.
    /// </summary>
    public DataWrapper<Int32> OrderId
    {
      get
      {
        return _orderId;
      }
      private set
      {
        _orderId = value;
        NotifyPropertyChanged(_orderIdChangeArgs);
      }
    }

    private DataWrapper<Int32> _productId;
    private static readonly PropertyChangedEventArgs _productIdChangeArgs =
        ObservableHelper.CreateArgs<OrderDetailModel>(x => x.ProductId);
    public DataWrapper<Int32> ProductId
    {
      get
      {
        return _productId;
      }
      private set
      {
        _productId = value;
        NotifyPropertyChanged(_productIdChangeArgs);
      }
    }

    private DataWrapper<Decimal> _unitPrice;
    private static readonly PropertyChangedEventArgs _unitPriceChangeArgs =
        ObservableHelper.CreateArgs<OrderDetailModel>(x => x.UnitPrice);
    public DataWrapper<Decimal> UnitPrice
    {
      get
      {
        return _unitPrice;
      }
      private set
      {
        _unitPrice = value;
        NotifyPropertyChanged(_unitPriceChangeArgs);
      }
    }

    private DataWrapper<Int16> _quantity;
    private static readonly PropertyChangedEventArgs _quantityChangeArgs =
        ObservableHelper.CreateArgs<OrderDetailModel>(x => x.Quantity);
    public DataWrapper<Int16> Quantity
    {
      get
      {
        return _quantity;
      }
      private set
      {
        _quantity = value;
        NotifyPropertyChanged(_quantityChangeArgs);
      }
    }

    private DataWrapper<Single> _discount;
    private static readonly PropertyChangedEventArgs _discountChangeArgs =
        ObservableHelper.CreateArgs<OrderDetailModel>(x => x.Discount);
    public DataWrapper<Single> Discount
    {
      get
      {
        return _discount;
      }
      private set
      {
        _discount = value;
        NotifyPropertyChanged(_discountChangeArgs);
      }
    }

    private ProductModel _product;
    public ProductModel Product
    {
      get { return _product; }
      set { _product = value; }
    }
    #endregion

    #region Constructors

    public OrderDetailModel()
    {
      //  Initialise all DataWrappers.
      OrderId = new DataWrapper<Int32>(this, _orderIdChangeArgs);
      ProductId = new DataWrapper<Int32>(this, _productIdChangeArgs);
      UnitPrice = new DataWrapper<Decimal>(this, _unitPriceChangeArgs);
      Quantity = new DataWrapper<Int16>(this, _quantityChangeArgs);
      Discount = new DataWrapper<Single>(this, _discountChangeArgs);


      // Must follow the wrapper assignments above, so that the list collects the actual wrapper
      // instances and not unset fields.
      CachedListOfDataWrappers = DataWrapperHelper.GetWrapperProperties<OrderDetailModel>(this).ToList();
    }
    #endregion
  }
}
