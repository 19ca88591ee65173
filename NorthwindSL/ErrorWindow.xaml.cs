/*
 * Shows a modal error dialog and closes it on its own after a short countdown. Every public
 * CreateNew overload funnels into the private one, which chooses by StackTracePolicy whether
 * details are shown. Showing the dialog broadcasts CriticalErrorWindowEvent(true), and closing it
 * broadcasts false; App keeps that flag and holds back new unhandled-exception reports while a
 * window is open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using Northwind.Common;

namespace NorthwindSL
{
    public partial class ErrorWindow : ChildWindow
    {
        public static void CreateNew(string message)
        {
            CreateNew(message, StackTracePolicy.OnlyWhenDebuggingOrRunningLocally);
        }

        /// <summary>
        /// Walks the InnerException chain. For an outer exception wrapping one inner, the details
        /// read outer.StackTrace, then "\nCaused by: " plus the inner message, a blank line and the
        /// inner stack trace.
        /// </summary>
        public static void CreateNew(string message, Exception exception)
        {
            string stackTrace = exception.StackTrace;
            Exception currentException = exception.InnerException;
            while (null != currentException)
            {
                stackTrace += "\nCaused by: " + currentException.Message + "\n\n" + currentException.StackTrace;
                currentException = currentException.InnerException;
            }

            CreateNew(message, stackTrace, StackTracePolicy.OnlyWhenDebuggingOrRunningLocally);
        }

        public static void CreateNew(Exception exception)
        {
            CreateNew(exception, StackTracePolicy.OnlyWhenDebuggingOrRunningLocally);
        }

        public static void CreateNew(Exception exception, StackTracePolicy policy)
        {
            string stackTrace = exception.StackTrace;
            Exception currentException = exception.InnerException;
            while (null != currentException)
            {
                stackTrace += "\nCaused by: " + currentException.Message + "\n\n" + currentException.StackTrace;
                currentException = currentException.InnerException;
            }

            CreateNew(ConvertExceptionToMessage(exception), stackTrace, policy);
        }

        /// <summary>
        /// There is no exception here, so the details come from the current call stack at this
        /// point.
        /// </summary>
        public static void CreateNew(string message, StackTracePolicy policy)
        {
            CreateNew(message, new System.Diagnostics.StackTrace().ToString(), policy);
        }

        private static void CreateNew(string message, string stackTrace, StackTracePolicy policy)
        {
            string parsedStackTrace = string.Empty;


            // Never leaves the details empty. OnlyWhenDebuggingOrRunningLocally shows them only
            // under a debugger or when served from a local host.
            if (policy == StackTracePolicy.Always ||
                policy == StackTracePolicy.OnlyWhenDebuggingOrRunningLocally && IsRunningUnderDebugOrLocalhost)
            {
                parsedStackTrace = stackTrace ?? string.Empty;
            }

            ErrorWindow errorWindow = new ErrorWindow(message, parsedStackTrace);
            errorWindow.Show();
            // Sent after Show so App suppresses further error reports until the countdown closes
            // this window.
            Messenger.Default.Send<CriticalErrorWindowEvent>(new CriticalErrorWindowEvent(true));
        }

        protected ErrorWindow(string message, string errorDetails)
        {
            this.InitializeComponent();
            this.IntroductoryText.Text = message;
            this.ErrorTextBox.Text = errorDetails;

            this.InitializeTimer();
        }

        private static bool IsRunningUnderDebugOrLocalhost
        {
            get
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    return true;

                // This is the host name of the URI the application was loaded from, so a page
                // served from localhost or a loopback address counts as local.
                var url = Application.Current.Host.Source.Host;

                return (url.Contains("::1") || url.Contains("localhost") || url.Contains("127.0.0.1"));
            }
        }
        //builds a message for the exception
        private static string ConvertExceptionToMessage(Exception e)
        {
            return e.Message;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting the countdown to 1 makes the next timer tick, at most a second later, close
            // the window through the normal countdown path.
            _countdown = 1;
        }

        private void RecoverOptions()
        {

        }

        DispatcherTimer _timer;
        int _countdown;
        /// <summary>
        /// Ticks once a second. Starting at 6, five ticks bring the count to 1 and the sixth tick
        /// closes the window, roughly six seconds after it opens.
        /// </summary>
        private void InitializeTimer()
        {
            _countdown = 6;

            if (_countdown == 0)
                return;

            _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromSeconds(1);
            _timer.Tick += (s, e) =>
            {
                if (_countdown == 1)
                {
                    _timer.Stop();
                    RecoverOptions();

                    Messenger.Default.Send<CriticalErrorWindowEvent>(new CriticalErrorWindowEvent(false));

                    // Setting DialogResult closes the ChildWindow.
                    this.DialogResult = true;
                }

                _countdown--;
                this.LabelCountDown.Text = "Closing window in " + _countdown;
            };
            _timer.Start();
        }
    }

    public enum StackTracePolicy
    {
        OnlyWhenDebuggingOrRunningLocally,
        Always,
        Never
    }
}
