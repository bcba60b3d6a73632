// Stand-in for Silverlight 5: one UI dispatcher that runs queued work in order, and its timer.
// Nothing runs by itself: the host (or a test) calls Dispatcher.RunUntilIdle.
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Threading
{
    public class DispatcherOperation { }

    public sealed partial class Dispatcher
    {
        static readonly Dispatcher current = new Dispatcher();
        readonly Queue<Action> queue = new Queue<Action>();
        internal static Dispatcher Current { get { return current; } }

        /// <summary>The UI thread: the one that starts the application and runs the queue.</summary>
        static Thread uiThread;

        public bool CheckAccess() { return uiThread == null || Thread.CurrentThread == uiThread; }

        /// <summary>Counts the plug-in's starts: what an earlier application posts through its context is dropped, as its process is gone.</summary>
        internal static int Generation;

        internal static void Restart()
        {
            uiThread = Thread.CurrentThread;
            Interlocked.Increment(ref Generation);
            lock (current.queue) current.queue.Clear();
        }

        public DispatcherOperation BeginInvoke(Action a)
        {
            lock (queue) queue.Enqueue(a);
            return new DispatcherOperation();
        }

        public DispatcherOperation BeginInvoke(Delegate d, params object[] args)
        {
            return BeginInvoke(() => d.DynamicInvoke(args));
        }

        /// <summary>Runs queued work until none is left; an exception goes to Application.UnhandledException.</summary>
        public static void RunUntilIdle()
        {
            uiThread = Thread.CurrentThread;
            while (true)
            {
                Action a;
                lock (current.queue)
                {
                    if (current.queue.Count == 0) return;
                    a = current.queue.Dequeue();
                }
                try { Fresh(); a(); }
                catch (Exception e)
                {
                    var inner = e is Reflection.TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                    if (!Application.RaiseUnhandled(inner)) throw;
                }
                finally { Fresh(); }
            }
        }
    }

    /// <summary>
    /// .NET runs an await's continuation inline when the task completes on the very context the
    /// await captured; Silverlight's async pack always posts it. A new context instance around each
    /// piece of work keeps a continuation from matching the context that completes it.
    /// </summary>
    partial class Dispatcher
    {
        static void Fresh()
        {
            if (SynchronizationContext.Current is DispatcherSynchronizationContext)
                SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(current));
        }
    }

    /// <summary>Silverlight's context of the UI thread: posted work (await continuations, WebClient events) joins the dispatcher's queue.</summary>
    public sealed class DispatcherSynchronizationContext : SynchronizationContext
    {
        readonly Dispatcher dispatcher;
        int generation = Dispatcher.Generation;

        public DispatcherSynchronizationContext() : this(Dispatcher.Current) { }
        public DispatcherSynchronizationContext(Dispatcher dispatcher) { this.dispatcher = dispatcher; }

        /// <summary>Asynchronous operations begun on the UI thread (WebClient's) whose completion is still to come back.</summary>
        internal static int Pending;

        public override void Post(SendOrPostCallback d, object state) { if (generation == Dispatcher.Generation) dispatcher.BeginInvoke(() => d(state)); }
        public override void OperationStarted() { Interlocked.Increment(ref Pending); }
        public override void OperationCompleted() { Interlocked.Decrement(ref Pending); }
        public override void Send(SendOrPostCallback d, object state) { d(state); }
        public override SynchronizationContext CreateCopy() { return new DispatcherSynchronizationContext(dispatcher) { generation = generation }; }
    }

    /// <summary>Ticks only when the host advances time (DispatcherTimer.Advance); nothing waits on a clock.</summary>
    public class DispatcherTimer
    {
        static readonly List<DispatcherTimer> running = new List<DispatcherTimer>();
        TimeSpan elapsed;
        public TimeSpan Interval { get; set; }
        public bool IsEnabled { get; private set; }
        public event EventHandler Tick;

        public void Start() { IsEnabled = true; elapsed = TimeSpan.Zero; lock (running) if (!running.Contains(this)) running.Add(this); }
        public void Stop() { IsEnabled = false; lock (running) running.Remove(this); }

        /// <summary>Lets the given time pass for every running timer, queuing the ticks it brings.</summary>
        public static void Advance(TimeSpan time)
        {
            DispatcherTimer[] timers;
            lock (running) timers = running.ToArray();
            foreach (var t in timers)
            {
                t.elapsed += time;
                while (t.IsEnabled && t.elapsed >= t.Interval)
                {
                    t.elapsed -= t.Interval > TimeSpan.Zero ? t.Interval : t.elapsed;
                    Dispatcher.Current.BeginInvoke(() => { if (t.IsEnabled) t.Tick?.Invoke(t, EventArgs.Empty); });
                    if (t.Interval <= TimeSpan.Zero) break;
                }
            }
        }
    }
}
