// Stand-in for the browser plug-in's part: it runs a Silverlight application from its assembly, in an AppDomain of its
// own whose configuration is the application's ServiceReferences.ClientConfig, with the init parameters that the
// page gave the plug-in, and runs the UI thread's dispatcher.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Shapes")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Media")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Media.Animation")]

namespace Silverlight.Plugin
{
    public class PluginHost : MarshalByRefObject
    {
        /// <summary>
        /// Runs the application until its dispatcher is stopped.
        /// </summary>
        /// <param name="initParams">The plug-in's init parameters, "name=value,name=value".</param>
        public static void Run(string appAssemblyPath, string initParams)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(appAssemblyPath));
            var setup = new AppDomainSetup
            {
                ApplicationBase = folder,
                ConfigurationFile = Path.Combine(folder, "ServiceReferences.ClientConfig"),
            };
            AppDomain domain = AppDomain.CreateDomain("Silverlight application", null, setup);
            var host = (PluginHost)domain.CreateInstanceFromAndUnwrap(typeof(PluginHost).Assembly.Location, typeof(PluginHost).FullName);
            host.Start(appAssemblyPath, initParams);
            host.RunDispatcher();
        }

        /// <summary>
        /// Makes the application on this thread, whose dispatcher becomes the UI thread's, and raises its Startup.
        /// </summary>
        public void Start(string appAssemblyPath, string initParams)
        {
            Assembly assembly = Assembly.Load(AssemblyName.GetAssemblyName(appAssemblyPath));
            Type applicationType = assembly.GetTypes().First(t => typeof(Application).IsAssignableFrom(t));
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.Current));
            var application = (Application)Activator.CreateInstance(applicationType);
            application.Host.Source = new Uri(Path.GetFullPath(appAssemblyPath));
            var parameters = new Dictionary<string, string>();
            foreach (string pair in initParams.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                parameters[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim();
            }
            application.OnStartup(parameters);
        }

        public void RunDispatcher()
        {
            Dispatcher.Current.Run();
        }
    }
}
