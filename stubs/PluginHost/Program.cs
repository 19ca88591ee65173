// Stand-in for the browser plug-in: PluginHost APP.dll "name=value,name=value" runs the application with those init
// parameters until it is stopped.
namespace Silverlight.Plugin
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            PluginHost.Run(args[0], args.Length > 1 ? args[1] : string.Empty);
        }
    }
}
