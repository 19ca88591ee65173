/*
 * Holds the shell's bindable state: one ContentPresenter whose content is the current root view,
 * plus busy flag and busy text driven by SetAppIsBusyStatus messages. Each setter skips equal
 * values, so change notifications fire only on real changes.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using MVVM.Framework;
using Northwind.Common;

namespace NorthwindSL
{
    public interface IShellViewModel
    {
        void SetAppRootTemplate(UserControl template);
    }

    [Export(typeof(IShellViewModel))]
    public class ShellViewModel : GalaSoft.MvvmLight.ViewModelBase, IShellViewModel
	{
        #region Constructors and Public Interface
        public ShellViewModel()
		{
            // Created once so views always bind to the same presenter; swapping root views changes
            // only its Content.
            _appRootTemplate = new ContentPresenter();
            GlobalAppCommands.SetAppIsBusyStatus.Register(this, this.SetAppIsBusyStatus);
        }

        [ImportMany(typeof(IPopupController), AllowRecomposition = true)]
        public IPopupController[] PopupController { get; set; }
        #endregion

        #region Bindable Properties
        private ContentPresenter _appRootTemplate = null;
        public ContentPresenter AppRootTemplate
        {
            get { return _appRootTemplate; }
            set
            {
                // A reference comparison, so assigning the same presenter raises no notification.
                if (_appRootTemplate == value)
                    return;

                _appRootTemplate = value;
                this.RaisePropertyChanged(
                    ReflectionUtility.GetPropertyName(() => this.AppRootTemplate));
            }
        }

        private string _busyContent = string.Empty;
        public string BusyContent
        {
            get { return _busyContent; }
            set
            {
                if (_busyContent != value)
                {
                    _busyContent = value;
                    this.RaisePropertyChanged(
                        ReflectionUtility.GetPropertyName(() => this.BusyContent));
                }
            }
        }

        private bool _isBusy = false;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy == value)
                    return;

                _isBusy = value;
                RaisePropertyChanged(
                    ReflectionUtility.GetPropertyName(() => this.IsBusy));
            }
        }
        #endregion

        #region Message Handling
        private void SetAppIsBusyStatus(SetAppIsBusyStatusEvent status)
        {
            // A null message counts as not busy and clears the busy text.
            if (status == null)
            {
                IsBusy = false;
                BusyContent = string.Empty;
            }
            else
            {
                IsBusy = status.IsBusy;
                BusyContent = status.BusyContent;
            }
        }
        #endregion

        #region Public methods
        public override void Cleanup()
        {
            base.Cleanup();
        }

        public void SetAppRootTemplate(UserControl template)
        {
            // Replaces only the presenter's Content, so no AppRootTemplate change is raised; the
            // bound presenter updates its own display.
            AppRootTemplate.Content = template;
        }
        #endregion
    }
}
