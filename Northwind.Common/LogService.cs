namespace Northwind.Common
{
    using System.ComponentModel.Composition;

    /// <summary>
    /// System marker service that indicates no boundary.
    /// </summary>
    public class MarkerService
    {
       
    }

    /// <summary>
    /// Place holder data service for initialization only.
    /// </summary>
    [Export(typeof(ILogService))]
    public class LogService : ILogService
    {
        /// <summary>
        /// callingModule is ignored and output goes only to the debug listener. A null message
        /// throws on ToString.
        /// </summary>
        public void Info(object message, string callingModule)
        {
            System.Diagnostics.Debug.WriteLine(message.ToString());
        }

        /// <summary>
        /// Writes the same way as Info, so errors and info messages look alike in the output.
        /// </summary>
        public void Error(object message, string callingModule)
        {
            System.Diagnostics.Debug.WriteLine(message.ToString());
        }
    }
}
