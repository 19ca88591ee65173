// Stand-in for MEF's Silverlight initialization (System.ComponentModel.Composition.Initialization): one container for
// the application, which satisfies the imports of objects that it did not make.
using System.ComponentModel.Composition.Hosting;

namespace System.ComponentModel.Composition.Hosting
{
    public static class CompositionHost
    {
        internal static CompositionContainer Container { get; private set; }

        public static void Initialize(CompositionContainer container)
        {
            Container = container;
        }
    }
}

namespace System.ComponentModel.Composition
{
    public static class CompositionInitializer
    {
        public static void SatisfyImports(object attributedPart)
        {
            if (CompositionHost.Container == null)
                throw new InvalidOperationException("CompositionHost.Initialize has not been called.");
            CompositionHost.Container.SatisfyImportsOnce(attributedPart);
        }
    }
}
