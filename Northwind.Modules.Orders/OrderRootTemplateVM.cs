/*
 * Declares the root template region name, the root template view and its view model. MEF creates
 * the view, then imports OrderRootTemplateVM into its ViewModel property, which stores it as the
 * DataContext so XAML bindings read HeaderInfo. HeaderInfo starts as "Northwind" and notifies on
 * change.
 */
using System.ComponentModel.Composition;
using GalaSoft.MvvmLight;
using MVVM.Framework;
using Northwind.Common;

namespace Northwind.Modules.Orders
{
    public class OrderRegionNames
    {
        public const string NorthwindRootTemplateRegion = "NorthwindRootTemplateRegion";
    }

    #region OrderRootTemplateView

    [Export]
    public partial class OrderRootTemplateView
    {
        public OrderRootTemplateView()
        {
            InitializeComponent();
        }


        [Import]
        public OrderRootTemplateVM ViewModel
        {
            // Reads back through DataContext, so it returns null if the DataContext is replaced by
            // something that is not an OrderRootTemplateVM.
            get { return DataContext as OrderRootTemplateVM; }
            set { DataContext = value; }
        }
    }

    #endregion

    #region OrderRootTemplateVM

    [Export]
    public class OrderRootTemplateVM : ViewModelBase
    {
        #region Declarations

        private string _headerInfo;

        #endregion

        #region Constructor

        public OrderRootTemplateVM()
        {
            _headerInfo = "Northwind";
        }

        #endregion

        #region Public Properties

        public string HeaderInfo
        {
            get { return _headerInfo; }
            set
            {
                if (_headerInfo != value)
                {
                    _headerInfo = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => HeaderInfo));
                }
            }
        }

        #endregion
    }

    #endregion
}
