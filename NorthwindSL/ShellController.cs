/*
 * Acts as the shell controller. Its constructor subscribes to the global root-template and error
 * messages, and Initialize places the default RootShellTemplate. Raised errors are shown in an
 * ErrorWindow only when the DisplayExceptionsToClient resource parses as true, and they are logged
 * in either case.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.Modularity;
using Northwind.Common;
using System;

namespace NorthwindSL
{
    public interface IShellController
    {
        void Initialize();
    }

    [Export(typeof(IShellController))]
    public class ShellController : IShellController
    {
        private IShellViewModel _shellViewModel;

        #region Constructors and public interface
        [ImportingConstructor]
        public ShellController(IShellViewModel shellViewModel)
        {
            // Registered in the constructor, so the handlers are active as soon as MEF creates
            // this export.
            GlobalAppCommands.SetAppRootTemplate.Register(this, this.SetAppRootTemplate);
            GlobalAppCommands.RaiseErrorMessage.Register(this, this.HandleRaisedErrorMessages);
            this._shellViewModel = shellViewModel;
        }

        [ImportMany(typeof(ILogService), AllowRecomposition = true)]
        public ILogService[] LogService { get; set; }

        [ImportMany(typeof(IPopupController), AllowRecomposition = true)]
        public IPopupController[] PopupController { get; set; }

        public void Initialize()
        {
            this._shellViewModel.SetAppRootTemplate(new RootShellTemplate());
        }
        #endregion

        #region Event Handling
        
        private void SetAppRootTemplate(SetAppRootTemplateEvent e)
        {
            // A null message leaves the current root template unchanged.
            if(e != null)
            {
                this._shellViewModel.SetAppRootTemplate(e.Template);
            }
        }

        private void HandleRaisedErrorMessages(AppRaiseErrorEvent evt)
        {
            bool displayErrors = false;
            // The resource comes from the page's InitParams, added at startup. Text that is not
            // "true" or "false" fails to parse and leaves displayErrors false.
            Boolean.TryParse(System.Windows.Application.Current.Resources["DisplayExceptionsToClient"].ToString(), out displayErrors);

            if (displayErrors)
            {
                ErrorWindow.CreateNew(evt.Ex);                
            }

            // Logging happens whether or not the error was shown, and goes only to the first
            // imported log service.
            LogService[0].Error(evt.Ex, evt.ErrorMessage);
        }
        #endregion
    }
}
