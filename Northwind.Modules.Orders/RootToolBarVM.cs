/*
 * View model for a toolbar button set. It holds a nested collection of button view models, each
 * with an image and a tooltip, and its ButtonClickCommand opens the order map in a popup. A click
 * creates a MapOrderView, passes it NorthwindController and hands it to the first imported popup
 * controller. MEF fills PopupController and may replace it when exports change.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using MVVM.Framework;
using Northwind.Common;
using IPopupController = Northwind.Common.IPopupController;

namespace Northwind.Modules.Orders
{
    [Export(typeof (IRootToolBarVM))]
    public class RootToolBarVM : ViewModelBase, IRootToolBarVM
    {
        public RootToolBarVM()
        {
            // The collection is created up front so ClearQATBButtons and bindings start with an
            // empty list instead of null.
            _qATBButtons = new ObservableCollection<RootToolBarVM>();
            ButtonClickCommand = new RelayCommand(button_Click);
        }

        #region Declarations

        private string _imageURI;
        private string _toolTip;

        private
            ObservableCollection<RootToolBarVM> _qATBButtons;

        #endregion

        #region Public Properties

        public ObservableCollection<RootToolBarVM> QATBButtons
        {
            get { return _qATBButtons; }
            set
            {
                if (_qATBButtons != value)
                {
                    _qATBButtons = value;
                    RaisePropertyChanged(
                        ReflectionUtility.GetPropertyName(() => QATBButtons));
                }
            }
        }

        public RelayCommand ButtonClickCommand { get; private set; }

        public string ImageURI
        {
            get { return _imageURI; }
            set
            {
                if (_imageURI != value)
                {
                    _imageURI = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => ImageURI));
                }
            }
        }

        public IOrderController NorthwindController { get; set; }

        /// <summary>
        /// AllowRecomposition lets MEF swap in a new array when popup controller exports are added
        /// or removed after composition.
        /// </summary>
        [ImportMany(typeof (IPopupController), AllowRecomposition = true)]
        public IPopupController[] PopupController { get; set; }

        public string ToolTip
        {
            get { return _toolTip; }
            set
            {
                if (_toolTip != value)
                {
                    _toolTip = value;
                    RaisePropertyChanged(ReflectionUtility.GetPropertyName(() => ToolTip));
                }
            }
        }

        #endregion

        public void PopulateQATBButtons()
        {
        }

        #region QATBButtons

        public void ClearQATBButtons()
        {
            QATBButtons.Clear();
        }

        #endregion QATBButtons

        /// <summary>
        /// Indexing PopupController[0] throws if no popup controller was imported.
        /// NorthwindController becomes the map view model's OrderController, which that view
        /// model's close command calls.
        /// </summary>
        private void button_Click()
        {
            var mapOrderView = new MapOrderView();
            mapOrderView.ViewModel.OrderController = NorthwindController;
            PopupController[0].ShowMainPopup(mapOrderView);
        }
    }
}
