// Stand-in for Prism 4's MefBootstrapper: runs the application's start in Prism's order, logging each step.
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace Microsoft.Practices.Prism.MefExtensions
{
    public abstract class MefBootstrapper
    {
        protected ILoggerFacade Logger { get; set; }
        protected IModuleCatalog ModuleCatalog { get; set; }
        protected DependencyObject Shell { get; set; }
        protected AggregateCatalog AggregateCatalog { get; set; }
        protected CompositionContainer Container { get; set; }

        /// <summary>
        /// Logger, module catalog, MEF catalog and container, region adapters, shell with its region manager, then the
        /// modules.
        /// </summary>
        public void Run()
        {
            Logger = CreateLogger();
            Logger.Log("Logger was created successfully.", Category.Debug, Priority.Low);

            Logger.Log("Creating module catalog.", Category.Debug, Priority.Low);
            ModuleCatalog = CreateModuleCatalog();

            Logger.Log("Configuring catalog for MEF.", Category.Debug, Priority.Low);
            // Unlike Prism, no ConfigureAggregateCatalog, ConfigureContainer or service-locator
            // step runs around these lines, so a subclass has no step of its own here to add
            // assemblies or exports.
            AggregateCatalog = new AggregateCatalog();
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(MefBootstrapper).Assembly));

            Logger.Log("Creating MEF container.", Category.Debug, Priority.Low);
            Container = CreateContainer();
            Container.ComposeExportedValue<ILoggerFacade>(Logger);
            Container.ComposeExportedValue<IModuleCatalog>(ModuleCatalog);
            Container.ComposeExportedValue<AggregateCatalog>(AggregateCatalog);

            Logger.Log("Configuring region adapters.", Category.Debug, Priority.Low);
            ConfigureRegionAdapterMappings();

            Logger.Log("Creating shell.", Category.Debug, Priority.Low);
            Shell = CreateShell();
            if (Shell != null)
            {
                Logger.Log("Setting the RegionManager.", Category.Debug, Priority.Low);
                RegionManager.SetRegionManager(Shell, Container.GetExportedValue<IRegionManager>());
                RegionManager.UpdateRegions();

                Logger.Log("Initializing shell.", Category.Debug, Priority.Low);
                InitializeShell();
            }

            Logger.Log("Initializing modules.", Category.Debug, Priority.Low);
            InitializeModules();
            Logger.Log("Bootstrapper sequence completed.", Category.Debug, Priority.Low);
        }

        protected abstract ILoggerFacade CreateLogger();

        protected abstract DependencyObject CreateShell();

        protected virtual IModuleCatalog CreateModuleCatalog()
        {
            return new ModuleCatalog();
        }

        protected virtual CompositionContainer CreateContainer()
        {
            return new CompositionContainer(AggregateCatalog);
        }

        protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            // This maps only ContentControl and ItemsControl; Prism also maps Selector, and in
            // Silverlight TabControl, to their adapters.
            RegionAdapterMappings mappings = Container.GetExportedValue<RegionAdapterMappings>();
            mappings.RegisterMapping(typeof(ContentControl), Container.GetExportedValue<ContentControlRegionAdapter>());
            mappings.RegisterMapping(typeof(ItemsControl), Container.GetExportedValue<ItemsControlRegionAdapter>());
            return mappings;
        }

        protected virtual void InitializeShell()
        {
        }

        protected virtual void InitializeModules()
        {
            Container.GetExportedValue<IModuleManager>().Run();
        }
    }
}
