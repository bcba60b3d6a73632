// Stand-in for Rx's Silverlight dispatcher scheduling (System.Reactive.Windows.Threading): ObserveOnDispatcher on the stand-in Dispatcher.
using System.Reactive.Concurrency;
using System.Windows.Threading;

namespace System.Reactive.Linq
{
    public static class DispatcherObservable
    {
        /// <summary>Hands each notification to the current thread's dispatcher.</summary>
        public static IObservable<TSource> ObserveOnDispatcher<TSource>(this IObservable<TSource> source)
        {
            return source.ObserveOn(new DispatcherScheduler(Dispatcher.Current));
        }
    }
}

namespace System.Reactive.Concurrency
{
    /// <summary>Runs scheduled work through a Dispatcher's queue.</summary>
    internal sealed class DispatcherScheduler : LocalScheduler
    {
        public DispatcherScheduler(Dispatcher dispatcher) { Dispatcher = dispatcher; }

        /// <summary>Work an earlier application scheduled is dropped, as its process is gone.</summary>
        readonly int generation = Dispatcher.Generation;

        public Dispatcher Dispatcher { get; private set; }

        public override IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            var d = new Disposables.SingleAssignmentDisposable();
            Action run = () => { if (!d.IsDisposed && generation == Dispatcher.Generation) d.Disposable = action(this, state); };
            var due = Scheduler.Normalize(dueTime);
            if (due == TimeSpan.Zero) Dispatcher.BeginInvoke(run);
            else
            {
                var timer = new DispatcherTimer { Interval = due };
                timer.Tick += (s, e) => { timer.Stop(); run(); };
                timer.Start();
                return Disposables.StableCompositeDisposable.Create(d, Disposables.Disposable.Create(timer.Stop));
            }
            return d;
        }
    }
}
