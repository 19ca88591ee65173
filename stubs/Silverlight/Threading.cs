// Stand-in for the Silverlight runtime's dispatcher: one UI thread whose queue runs posted work, timer ticks and,
// through its SynchronizationContext, the completions of WCF calls.
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        [ThreadStatic]
        private static Dispatcher _current;

        private readonly Queue<Action> _queue = new Queue<Action>();
        private readonly List<DispatcherTimer> _timers = new List<DispatcherTimer>();

        private Dispatcher()
        {
        }

        /// <summary>
        /// The calling thread's dispatcher.
        /// </summary>
        internal static Dispatcher Current
        {
            get { return _current ?? (_current = new Dispatcher()); }
        }

        public void BeginInvoke(Action a)
        {
            lock (_queue)
            {
                _queue.Enqueue(a);
                Monitor.PulseAll(_queue);
            }
        }

        internal void AddTimer(DispatcherTimer timer)
        {
            lock (_queue)
            {
                if (!_timers.Contains(timer))
                    _timers.Add(timer);
                Monitor.PulseAll(_queue);
            }
        }

        internal void RemoveTimer(DispatcherTimer timer)
        {
            lock (_queue)
                _timers.Remove(timer);
        }

        /// <summary>
        /// Runs the next piece of work, posted or a due timer's tick, waiting for one up to maxWait.
        /// </summary>
        internal bool RunOnce(TimeSpan maxWait)
        {
            DateTime until = DateTime.UtcNow + maxWait;
            Action next = null;
            DispatcherTimer due = null;
            lock (_queue)
            {
                while (next == null && due == null)
                {
                    DateTime now = DateTime.UtcNow;
                    if (_queue.Count > 0)
                        next = _queue.Dequeue();
                    else if ((due = _timers.Where(t => t.Due <= now).OrderBy(t => t.Due).FirstOrDefault()) == null)
                    {
                        if (now >= until)
                            return false;
                        Monitor.Wait(_queue, _timers.Select(t => t.Due).Where(d => d < until).DefaultIfEmpty(until).Min() - now);
                    }
                }
            }
            if (due != null)
                due.Fire();
            else
                Application.Invoke(next);
            return true;
        }

        /// <summary>
        /// Runs work as it comes, for as long as the plug-in runs.
        /// </summary>
        internal void Run()
        {
            while (true)
                RunOnce(TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Runs work as it comes until the condition holds; false when the time runs out first.
        /// </summary>
        internal bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            DateTime until = DateTime.UtcNow + timeout;
            while (!condition())
            {
                TimeSpan left = until - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                    return false;
                RunOnce(left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50));
            }
            return true;
        }
    }

    internal class DispatcherSynchronizationContext : SynchronizationContext
    {
        private readonly Dispatcher _dispatcher;

        internal DispatcherSynchronizationContext(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            _dispatcher.BeginInvoke(() => d(state));
        }
    }

    /// <summary>
    /// Ticks on the dispatcher of the thread that made it, every Interval while started.
    /// </summary>
    public class DispatcherTimer
    {
        private readonly Dispatcher _dispatcher = Dispatcher.Current;

        public event EventHandler Tick;

        public TimeSpan Interval { get; set; }
        internal DateTime Due { get; private set; }

        public void Start()
        {
            Due = DateTime.UtcNow + Interval;
            _dispatcher.AddTimer(this);
        }

        public void Stop()
        {
            _dispatcher.RemoveTimer(this);
        }

        internal void Fire()
        {
            Due = DateTime.UtcNow + Interval;
            EventHandler handler = Tick;
            if (handler != null)
                Application.Invoke(() => handler(this, EventArgs.Empty));
        }
    }
}
