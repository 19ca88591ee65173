/*
 * Sets up the Prism application on MEF: the overrides below build the composition container, load
 * the module catalog, place the exported Shell in the App's root grid and start the shell
 * controller. MefBootstrapper.Run calls these overrides in its own order. Module loading is
 * tracked by counting down the catalog's modules, so that one AppModulesLoaded message goes out
 * once every module has loaded without error.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.MefExtensions;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition.Primitives;
using Northwind.Common;
using Telerik.Windows.Controls;

namespace NorthwindSL
{
    public class Bootstrapper : MefBootstrapper
    {
        /// <summary>
        /// The same logger instance is handed to Prism each time CreateLogger is called.
        /// </summary>
        private readonly CallbackLogger callbackLogger = new CallbackLogger();
        private const string ModuleCatalogUri = "/NorthwindSL;component/ModulesCatalog.xaml";

        protected override CompositionContainer CreateContainer()
        {
            CompositionContainer container = base.CreateContainer();

            // The aggregate catalog stays live after the container is built, so assemblies added
            // here still feed exports to that container.
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(Bootstrapper).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(GlobalRegionNames).Assembly));

            // Makes this container the global host for Silverlight's CompositionHost, so parts
            // composed outside the bootstrapper resolve from the same catalogs.
            CompositionHost.Initialize(container);

            return container;
        }

        protected override IModuleCatalog CreateModuleCatalog()
        {
            IModuleCatalog catalog = Microsoft.Practices.Prism.Modularity.ModuleCatalog.CreateFromXaml(new Uri(ModuleCatalogUri, UriKind.Relative));
            return catalog;
        }

        protected override DependencyObject CreateShell()
        {
            Shell shell = Container.GetExportedValue<Shell>();
            return shell;
        }

        protected override ILoggerFacade CreateLogger()
        {
            return callbackLogger;
        }

        /// <summary>
        /// Starts at the module count. Each successful load lowers it by one; with 3 modules, the
        /// third success reaches 0 and sends AppModulesLoaded.
        /// </summary>
        private int _modulesToLoad = 0;
        protected override void InitializeModules()
        {
            IModuleManager moduleManager = Container.GetExportedValue<IModuleManager>();
            _modulesToLoad = this.ModuleCatalog.Modules.Count();
            // Subscribed before base.InitializeModules starts loading, so no completion event is
            // missed.
            moduleManager.LoadModuleCompleted += this.ModuleManager_LoadModuleCompleted;

            base.InitializeModules();
        }
        

        private void ModuleManager_LoadModuleCompleted(object sender, 
            LoadModuleCompletedEventArgs e)
        {
            // A failed load raises an error message instead of counting down, which leaves the
            // count above zero, so AppModulesLoaded is not sent.
            if (e.Error != null)
            {
                Northwind.Common.GlobalAppCommands.RaiseErrorMessage.Send(
                    new AppRaiseErrorEvent(e.Error, e.Error.Message));
            }
            else
            {
                _modulesToLoad--;

                if(_modulesToLoad == 0)
                {
                    GlobalAppCommands.AppModulesLoaded.Send(null);
                }

            }
        }

        protected override void InitializeShell()
        {
            App app = (App)Application.Current;
            // Puts the shell into the App's root grid and starts App listening for
            // CriticalErrorWindowEvent messages.
            app.InitializeRootVisual((Shell)this.Shell);

            // Getting the controller from the container constructs it, and its constructor
            // registers the global message handlers.
            IShellController controller = Container.GetExportedValue<IShellController>();
            controller.Initialize();
        }

        protected override RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            var mappings = base.ConfigureRegionAdapterMappings();
            // Lets the Telerik QuickAccessToolBar host Prism regions through the adapter exported
            // to the container.
            mappings.RegisterMapping(typeof(QuickAccessToolBar), this.Container.GetExportedValue<QATBRegionAdapter>());
            return mappings;
        }
    }
}
