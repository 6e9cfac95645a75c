// Stand-in for the phone's main-thread looper (not on this build): a queue of work and timers run
// on the thread that installed the device, in the order they fall due. The host and the tests pump
// it; async continuations of code on that thread come back to it through its synchronization
// context.
using System.Diagnostics;
using Microsoft.Maui.Dispatching;

namespace Stubs.Device;

public sealed class HostDispatcher : IDispatcher, IDispatcherProvider
{
    private readonly object _lock = new();
    private readonly List<(TimeSpan Due, long Order, Action Action)> _queue = new();
    private readonly Stopwatch _clock = Stopwatch.StartNew();
    private readonly Thread _thread = Thread.CurrentThread;
    private long _order;

    public bool IsDispatchRequired => Thread.CurrentThread != _thread;

    /// <summary>
    /// This returns this dispatcher on every thread. MAUI's platform provider returns null on a
    /// thread that has no dispatcher of its own.
    /// </summary>
    public IDispatcher? GetForCurrentThread() => this;

    public bool Dispatch(Action action) => DispatchDelayed(TimeSpan.Zero, action);

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        lock (_lock)
        {
            _queue.Add((_clock.Elapsed + delay, _order++, action));
            Monitor.PulseAll(_lock);
        }

        return true;
    }

    public IDispatcherTimer CreateTimer() => new HostTimer(this);

    /// <summary>
    /// Runs the work and timers that fall due within <paramref name="time"/>.
    /// </summary>
    public void RunFor(TimeSpan time) => RunUntil(() => false, _clock.Elapsed + time);

    /// <summary>
    /// Starts <paramref name="work"/> on the main thread and runs the queue until it has finished,
    /// or throws after the timeout; its result, or its exception, is handed on.
    /// </summary>
    public T Run<T>(Func<Task<T>> work, TimeSpan timeout)
    {
        Task<T>? task = null;
        Dispatch(() => task = work());
        RunUntil(() => task?.IsCompleted == true, timeout < TimeSpan.Zero ? TimeSpan.MaxValue : _clock.Elapsed + timeout);
        return task?.IsCompleted == true ? task.GetAwaiter().GetResult() : throw new TimeoutException("The work did not finish in time.");
    }

    public void Run(Func<Task> work, TimeSpan timeout) => Run(async () =>
    {
        await work();
        return true;
    }, timeout);

    private void RunUntil(Func<bool> done, TimeSpan end)
    {
        var outer = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new HostSynchronizationContext(this));
        try
        {
            Pump(done, end);
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(outer);
        }
    }

    private void Pump(Func<bool> done, TimeSpan end)
    {
        while (!done())
        {
            Action? next = null;
            lock (_lock)
            {
                var now = _clock.Elapsed;
                if (now >= end)
                {
                    return;
                }

                var due = _queue.Where(item => item.Due <= now).OrderBy(item => item.Due).ThenBy(item => item.Order)
                    .FirstOrDefault();
                if (due.Action != null)
                {
                    _queue.Remove(due);
                    next = due.Action;
                }
                else
                {
                    var wake = _queue.Count == 0 ? end : TimeSpan.FromTicks(Math.Min(end.Ticks, _queue.Min(item => item.Due).Ticks));
                    Monitor.Wait(_lock, TimeSpan.FromTicks(Math.Max(1, Math.Min((wake - now).Ticks, TimeSpan.FromMilliseconds(50).Ticks))));
                }
            }

            next?.Invoke();
        }
    }

    private sealed class HostTimer(HostDispatcher dispatcher) : IDispatcherTimer
    {
        private int _generation;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning { get; private set; }

        public event EventHandler? Tick;

        public void Start()
        {
            IsRunning = true;
            Schedule(++_generation);
        }

        public void Stop()
        {
            IsRunning = false;
            _generation++;
        }

        private void Schedule(int generation) => dispatcher.DispatchDelayed(Interval, () =>
        {
            if (!IsRunning || generation != _generation)
            {
                return;
            }

            if (IsRepeating)
            {
                Schedule(generation);
            }
            else
            {
                IsRunning = false;
            }

            Tick?.Invoke(this, EventArgs.Empty);
        });
    }

    private sealed class HostSynchronizationContext(HostDispatcher dispatcher) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback callback, object? state) => dispatcher.Dispatch(() => callback(state));

        public override void Send(SendOrPostCallback callback, object? state)
        {
            if (!dispatcher.IsDispatchRequired)
            {
                callback(state);
                return;
            }

            using var done = new ManualResetEventSlim();
            dispatcher.Dispatch(() =>
            {
                callback(state);
                done.Set();
            });
            done.Wait();
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}
