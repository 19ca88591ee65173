/*
 * Sends each log entry to a settable callback, and queues the message, category and priority in
 * arrival order while no callback is set. ReplaySavedLogs later drains that queue through the
 * callback.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Logging;
using System.Windows;
using System.IO.IsolatedStorage;

namespace Northwind.Common {
    public class CallbackLogger : ILoggerFacade {
        private Action<string, Category, Priority> callback;
        private readonly Queue<Tuple<string, Category, Priority>> savedLogs = new Queue<Tuple<string, Category, Priority>>();
        public Action<string, Category, Priority> Callback {
            get {
                return this.callback;
            }
            set {
                this.callback = value;
            }
        }

        public void Log(string message, Category category, Priority priority) {
            if (this.Callback != null) {
                this.Callback(message, category, priority);
            } else {
                // Queued entries stay here until ReplaySavedLogs runs with a callback set. Setting
                // Callback alone does not flush them, so new messages can reach the callback
                // before older queued ones.
                this.savedLogs.Enqueue(new Tuple<string, Category, Priority>(message, category, priority));
            }
        }

        public void ReplaySavedLogs() {
            // With no callback this does nothing, and the queue is kept intact.
            if (this.Callback != null) {
                while (this.savedLogs.Count > 0) {
                    Tuple<string, Category, Priority> tuple = this.savedLogs.Dequeue();
                    this.Callback(tuple.Item1, tuple.Item2, tuple.Item3);
                }
            }
        }
    }
}
