// Stand-in for Prism 4's modularity with its MEF extensions: a module catalog read from XAML, and a module manager that
// loads each catalog module's assembly from the application's folder, adds it to the MEF catalog, initializes the
// module exported with ModuleExport and tells when it is done.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using Microsoft.Practices.Prism.Logging;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public class ModuleInfo
    {
        public string ModuleName { get; set; }
        public string ModuleType { get; set; }

        /// <summary>
        /// The package that holds the module, e.g. "Northwind.Modules.Orders.xap".
        /// </summary>
        public string Ref { get; set; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<ModuleInfo> Modules { get; }
    }

    [ContentProperty("Items")]
    public class ModuleCatalog : IModuleCatalog
    {
        public ModuleCatalog()
        {
            Items = new Collection<ModuleInfo>();
        }

        public Collection<ModuleInfo> Items { get; private set; }

        public IEnumerable<ModuleInfo> Modules
        {
            get { return Items; }
        }

        public static ModuleCatalog CreateFromXaml(Uri builderResourceUri)
        {
            using (var reader = new StreamReader(Application.GetResourceStream(builderResourceUri).Stream))
                return (ModuleCatalog)XamlReader.Load(reader.ReadToEnd());
        }
    }

    /// <summary>
    /// This carries only Error; Prism's version also carries the ModuleInfo and an IsErrorHandled
    /// flag.
    /// </summary>
    public class LoadModuleCompletedEventArgs : EventArgs
    {
        public LoadModuleCompletedEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }

    public interface IModuleManager
    {
        event EventHandler<LoadModuleCompletedEventArgs> LoadModuleCompleted;
        void Run();
    }

    [Export(typeof(IModuleManager))]
    public class ModuleManager : IModuleManager
    {
        private readonly IModuleCatalog _catalog;
        private readonly AggregateCatalog _aggregateCatalog;
        private readonly ILoggerFacade _logger;

        [ImportingConstructor]
        public ModuleManager(IModuleCatalog catalog, AggregateCatalog aggregateCatalog, ILoggerFacade logger)
        {
            _catalog = catalog;
            _aggregateCatalog = aggregateCatalog;
            _logger = logger;
        }

        [ImportMany(AllowRecomposition = true)]
        public IEnumerable<Lazy<IModule, IModuleExport>> ModuleExports { get; set; }

        public event EventHandler<LoadModuleCompletedEventArgs> LoadModuleCompleted;

        public void Run()
        {
            // Every catalog module is initialized here, in catalog order. Prism also weighs each
            // module's InitializationMode and DependsOn, which this ModuleInfo lacks.
            foreach (ModuleInfo module in _catalog.Modules.ToList())
            {
                Exception error = null;
                try
                {
                    // Prism downloads the .xap that Ref names; this stub instead loads an already
                    // reachable assembly named by Ref without its extension, so
                    // "Northwind.Modules.Orders.xap" gives "Northwind.Modules.Orders".
                    _aggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load(Path.GetFileNameWithoutExtension(module.Ref))));
                    Lazy<IModule, IModuleExport> export = ModuleExports.FirstOrDefault(e => e.Metadata.ModuleName == module.ModuleName);
                    if (export == null)
                        throw new InvalidOperationException("No module named " + module.ModuleName + " is exported by " + module.Ref);
                    _logger.Log("Initializing module " + module.ModuleName, Category.Debug, Priority.Low);
                    export.Value.Initialize();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                EventHandler<LoadModuleCompletedEventArgs> handler = LoadModuleCompleted;
                if (handler != null)
                    handler(this, new LoadModuleCompletedEventArgs(error));
            }
        }
    }

    public interface IModuleExport
    {
        string ModuleName { get; }
    }
}

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    using Microsoft.Practices.Prism.Modularity;

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleExportAttribute : ExportAttribute
    {
        public ModuleExportAttribute(Type moduleType) : base(typeof(IModule))
        {
            ModuleName = moduleType.Name;
        }

        public string ModuleName { get; private set; }
    }
}
