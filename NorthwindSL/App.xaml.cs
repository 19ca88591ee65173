using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Messaging;
using Northwind.Common;

namespace NorthwindSL
{
    public partial class App : Application
    {
        //This Grid is where the application's visual tree will start
        Grid _rootGrid = new Grid();
        /// <summary>
        /// Set from CriticalErrorWindowEvent messages registered in InitializeRootVisual;
        /// ErrorWindow sends true when it shows and false when its countdown closes it.
        /// </summary>
        public static bool HasCriticalErrorWindowOpen = false;

        #region App Life Cycle Events
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;
            // The handlers are attached before InitializeComponent so the startup and error
            // handlers are in place before the XAML is loaded.
            this.InitializeComponent();
        }

        /// Executes when the application starts.
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //Process InitParams
            foreach (var entry in e.InitParams)
            {
                // Resources.Add throws on a duplicate key, so an init param whose name matches an
                // existing resource stops startup.
                Application.Current.Resources.Add(entry.Key, entry.Value);
            }

            //Set values to be used throughout the app
            GlobalValues.NWSvcURI = Application.Current.Resources["NWSvcURI"].ToString();

            //Wire up MEF to our application
            Bootstrapper bootstrapper = new Bootstrapper();
            // Run builds the MEF container and shell, and ends up calling InitializeRootVisual
            // through InitializeShell.
            bootstrapper.Run();

        }

        private void Application_Exit(object sender, EventArgs e)
        {
        }
        #endregion

        #region Setup UI Shell and Global Error handling
        public virtual void InitializeRootVisual(UserControl uc)
        {
            // The grid becomes the root visual first because Silverlight lets RootVisual be set
            // only once; the shell is then added as its child.
            this.RootVisual = this._rootGrid;
            this._rootGrid.Children.Add(uc);

            // Passing this as the recipient ties the registration to App for unregistering.
            Messenger.Default.Register<CriticalErrorWindowEvent>(this, e => 
            {
                HasCriticalErrorWindowOpen = e.HasCriticalErrorWindowOpen; 
            });
        }

        /// Executes when the application throws an exception not handled in the app code.
        private void Application_UnhandledException(object sender, 
            ApplicationUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the Silverlight plugin from shutting down the
            // application.
            e.Handled = true;
            
            // The error is sent only when no critical error window is open; while one is, it is
            // held back.
            if (!HasCriticalErrorWindowOpen)
            {
                GlobalAppCommands.RaiseErrorMessage.Send(new AppRaiseErrorEvent(e.ExceptionObject,
                                                                                string.Empty));
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                // Quotes are swapped for apostrophes and newlines escaped so the text fits inside
                // a double-quoted JavaScript string literal.
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");

                // Any failure of the script call is swallowed so reporting an error cannot raise a
                // new unhandled exception.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
