/*
 * Checks how the app reports failures: a service call that cannot connect, an exception thrown on
 * the dispatcher, and an orders request made after the service stops. Each test starts its own
 * RunningApp, drives it with RunUntil, and then inspects the open ChildWindow list, the named
 * parts of the ErrorWindow, App.HasCriticalErrorWindowOpen and the Debug output captured in _log.
 * xUnit builds a new instance for each test, so each test reads only its own log as long as
 * Dispose detaches the listener.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using Northwind.Common;
using Northwind.Modules.Orders;
using NorthwindSL;
using Xunit;

namespace Northwind.Tests
{
    public class ErrorTests : IDisposable
    {
        /// <summary>
        /// Collects everything written to Debug while this instance's listener is attached, so
        /// tests can search it as plain text to prove that a message was logged.
        /// </summary>
        private readonly StringWriter _log = new StringWriter();
        private readonly TextWriterTraceListener _listener;

        public ErrorTests()
        {
            // Debug.Listeners is process-wide, so any Debug output the app writes during the test
            // also lands in _log.
            _listener = new TextWriterTraceListener(_log);
            Debug.Listeners.Add(_listener);
        }

        public void Dispose()
        {
            // Without this removal, later test instances would keep writing into this stale log as
            // well as their own.
            Debug.Listeners.Remove(_listener);
        }

        /// <summary>
        /// Points the app at a free local port where no service is listening, so the customer
        /// request fails. It then waits for the busy indicator to clear, which is when that failure
        /// has been handled. The listen argument is passed to Start unchanged.
        /// </summary>
        private static RunningApp StartWithServiceDown(bool displayExceptions, Action listen = null)
        {
            RunningApp app = RunningApp.Start(string.Format("http://127.0.0.1:{0}/NorthwindService", RunningApp.FreePort()), displayExceptions, listen);
            var busy = app.Find<BusyIndicator>();
            app.RunUntil(() => !busy.IsBusy);
            return app;
        }

        [Fact]
        public void AnUnreachableServiceRaisesTheErrorWhichShowsTheWindowWithItsMessageAndIsLogged()
        {
            var errors = new List<AppRaiseErrorEvent>();
            // The registration goes in through listen, so it happens as part of starting the app,
            // and errors.Add records each AppRaiseErrorEvent in the order it arrives.
            RunningApp app = StartWithServiceDown(true, () => Messenger.Default.Register<AppRaiseErrorEvent>(this, errors.Add));

            AppRaiseErrorEvent error = Assert.Single(errors);
            Assert.NotNull(error.Ex);
            // The reported ErrorMessage is the full type name of OrderViewModel, not the exception
            // text.
            Assert.Equal(typeof(OrderViewModel).ToString(), error.ErrorMessage);
            Assert.Empty(app.Find<OrderView>().ViewModel.Customers);

            var window = (ErrorWindow)Assert.Single(ChildWindow.OpenWindows);
            string message = ((TextBlock)window.FindName("IntroductoryText")).Text;
            Assert.False(string.IsNullOrEmpty(message));
            // The introductory text carries the message while the detail box stays empty, and that
            // same text must also appear in the Debug log.
            Assert.Equal(string.Empty, ((TextBox)window.FindName("ErrorTextBox")).Text);
            Assert.Contains(message, _log.ToString());
            Assert.True(App.HasCriticalErrorWindowOpen);
        }

        [Fact]
        public void TheWindowClosesItselfAfterItsCountdownAndOkClosesItAtTheNextTick()
        {
            // First half: left alone, the window must close by itself between 4.5 and 7.5 seconds
            // after the app finishes starting, and closing it clears the critical-window flag.
            RunningApp app = StartWithServiceDown(true);
            var stopwatch = Stopwatch.StartNew();
            app.RunUntil(() => ChildWindow.OpenWindows.Count == 0);
            Assert.InRange(stopwatch.Elapsed.TotalSeconds, 4.5, 7.5);
            Assert.False(App.HasCriticalErrorWindowOpen);

            // The second half starts another app, so a fresh ErrorWindow is open before OK is
            // pressed.
            app = StartWithServiceDown(true);
            var window = (ErrorWindow)ChildWindow.OpenWindows.Single();
            ((Button)window.FindName("OKButton")).OnClick();
            stopwatch.Restart();
            app.RunUntil(() => ChildWindow.OpenWindows.Count == 0);
            // After OK, the window must close within 1.5 seconds, far sooner than the countdown,
            // and its DialogResult reads true.
            Assert.InRange(stopwatch.Elapsed.TotalSeconds, 0, 1.5);
            Assert.True(window.DialogResult);
        }

        [Fact]
        public void AnExceptionEscapingAHandlerShowsOneWindowAndLaterOnesAreHeldBackWhileItIsOpen()
        {
            // Elsewhere in these tests, the default start loads customers successfully, so no
            // error window is open before the first throw.
            RunningApp app = RunningApp.Start();
            app.RunUntil(() => !app.Find<BusyIndicator>().IsBusy);

            Dispatcher.Current.BeginInvoke(() => { throw new InvalidOperationException("first failure"); });
            app.RunUntil(() => ChildWindow.OpenWindows.Count > 0);
            // This exception is thrown only once the first window is visible, so it arrives while
            // that window is open.
            Dispatcher.Current.BeginInvoke(() => { throw new InvalidOperationException("second failure"); });
            // Waiting for the first message to reach the log confirms that the first failure was
            // fully reported before the extra pumping starts.
            app.RunUntil(() => _log.ToString().Contains("first failure"));
            // Keeps the dispatcher running for another 200 ms with a condition that never holds.
            // This gives the second exception time to produce a window or a log entry if it were
            // going to.
            Dispatcher.Current.RunUntil(() => false, TimeSpan.FromMilliseconds(200));

            var window = (ErrorWindow)Assert.Single(ChildWindow.OpenWindows);
            Assert.Equal("first failure", ((TextBlock)window.FindName("IntroductoryText")).Text);
            Assert.DoesNotContain("second failure", _log.ToString());
        }

        [Fact]
        public void AnOrdersRequestThatFailsShowsTheWindow()
        {
            // A real service is started on a free port so that customers load. It is then closed,
            // so that only the later orders request fails.
            string address = string.Format("http://127.0.0.1:{0}/NorthwindService", RunningApp.FreePort());
            System.ServiceModel.ServiceHost service = NorthwindService.NorthwindService.Start(address);
            RunningApp app = RunningApp.Start(address);
            var view = app.Find<OrderView>();
            app.RunUntil(() => view.ViewModel.Customers.Count > 0);
            service.Close();

            // Index 1 is the first real customer, because index 0 is the All entry.
            view.ViewModel.Customers[1].IsSelected = true;
            ((Button)view.FindName("BtnRefreshOrders")).OnClick();
            app.RunUntil(() => ChildWindow.OpenWindows.Count > 0);

            var window = (ErrorWindow)Assert.Single(ChildWindow.OpenWindows);
            Assert.Contains(((TextBlock)window.FindName("IntroductoryText")).Text, _log.ToString());
            // The busy indicator must be cleared even though the request failed.
            Assert.False(app.Find<BusyIndicator>().IsBusy);
        }

        [Fact]
        public void WithoutDisplayExceptionsToClientTheErrorIsOnlyLogged()
        {
            // Passing false turns off the error window, but the failure must still reach the Debug
            // log.
            StartWithServiceDown(false);

            Assert.Empty(ChildWindow.OpenWindows);
            Assert.Contains("Exception", _log.ToString());
        }
    }
}
