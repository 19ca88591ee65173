namespace Northwind.Common
{
    /// <summary>
    /// Generic interface for logging throughout the application
    /// </summary>
    public interface ILogService
    {
        /// <summary>
        /// callingModule names the source of the message. Implementations may ignore it.
        /// </summary>
        void Info(object message, string callingModule);
        void Error(object message, string callingModule);
    }
}
