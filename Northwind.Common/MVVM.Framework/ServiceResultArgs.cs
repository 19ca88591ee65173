using System;

namespace MVVM.Framework
{
    /// <summary>
    /// The outcome of a service call: the results, or the error that stopped it.
    /// </summary>
    public class ServiceResultArgs<T> : EventArgs
    {
        public ServiceResultArgs(SmartObservableCollection<T> results)
        {
            Results = results;
        }

        public ServiceResultArgs(Exception error)
        {
            Error = error;
        }

        public SmartObservableCollection<T> Results { get; private set; }
        public Exception Error { get; private set; }
        public bool HasError { get { return Error != null; } }
    }
}
