/*
 * Starts the app under test through the plug-in host and points it at a Northwind service hosted
 * on this machine, which is started once and shared by every app in the run. Start first lets the
 * previous app finish its busy work, then clears the shared messenger, the child-window list and
 * the error flag before starting the next app. The class also waits on the dispatcher, captures
 * console output and searches the logical tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Regions;
using NorthwindSL;
using Silverlight.Plugin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Northwind.Tests
{
    /// <summary>
    /// The app started as the plug-in starts it, against the service stand-in on this machine.
    /// </summary>
    internal sealed class RunningApp
    {
        private static string _serviceAddress;
        private static BusyIndicator _lastBusy;

        public static string ServiceAddress
        {
            get
            {
                // The service is started lazily on first read, and the same address is reused
                // afterwards.
                if (_serviceAddress == null)
                {
                    _serviceAddress = string.Format("http://127.0.0.1:{0}/NorthwindService", FreePort());
                    NorthwindService.NorthwindService.Start(_serviceAddress);
                }
                return _serviceAddress;
            }
        }

        /// <summary>
        /// A port on this machine that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            // Port 0 makes the system pick an unused port; stopping the listener frees it for the
            // service to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <param name="listen">Registers for the app's messages before it starts.</param>
        public static RunningApp Start(string serviceAddress = null, bool displayExceptions = true, Action listen = null)
        {
            // The app before this one finishes its service calls first, so that none of its messages reach this one.
            if (_lastBusy != null)
                new RunningApp().RunUntil(() => !_lastBusy.IsBusy);
            // Registrations from earlier apps are dropped here, so listen runs afterwards and its
            // registrations survive.
            Messenger.Reset();
            ChildWindow.OpenWindows.Clear();
            App.HasCriticalErrorWindowOpen = false;
            if (listen != null)
                listen();
            new PluginHost().Start(new Uri(typeof(App).Assembly.CodeBase).LocalPath,
                string.Format("NWSvcURI={0},DisplayExceptionsToClient={1}", serviceAddress ?? ServiceAddress, displayExceptions));
            var app = new RunningApp();
            // Kept so the next Start can wait until this app is no longer busy.
            _lastBusy = app.Find<BusyIndicator>();
            return app;
        }

        public IRegionManager RegionManager
        {
            get { return CompositionHost.Container.GetExportedValue<IRegionManager>(); }
        }

        public void RunUntil(Func<bool> condition)
        {
            // Fails the test if the condition stays false for 20 seconds.
            Assert.True(Dispatcher.Current.RunUntil(condition, TimeSpan.FromSeconds(20)), "timed out");
        }

        /// <summary>
        /// What the action writes to standard output, where message boxes go.
        /// </summary>
        public static string ConsoleOutputOf(Action action)
        {
            var output = new System.IO.StringWriter();
            System.IO.TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // Restored even when the action throws.
                Console.SetOut(console);
            }
            return output.ToString().Trim();
        }

        public static IEnumerable<FrameworkElement> Descendants(FrameworkElement root)
        {
            // Preorder walk: the root comes first, then each child's subtree in order.
            return new[] { root }.Concat(root.LogicalChildren.SelectMany(Descendants));
        }

        public T Find<T>(Func<T, bool> match = null) where T : FrameworkElement
        {
            // Returns null when no element matches.
            return Descendants((FrameworkElement)Application.Current.RootVisual).OfType<T>().FirstOrDefault(e => match == null || match(e));
        }
    }
}
