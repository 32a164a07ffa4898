// Part of the phone stand-in: the UI thread. One thread runs posted work in order under this
// SynchronizationContext, and MAUI's dispatcher posts to it.
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using Microsoft.Maui.Dispatching;

namespace HeadlessHost;

public sealed class UiThread : SynchronizationContext, IDispatcherProvider, IDispatcher
{
    private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new();
    private readonly Thread thread;
    private readonly Action<Exception> onError;

    public UiThread(Action<Exception> onError)
    {
        this.onError = onError;
        thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
        thread.Start();
    }

    private void Loop()
    {
        SetSynchronizationContext(this);
        foreach (var (callback, state) in queue.GetConsumingEnumerable())
        {
            try
            {
                callback(state);
            }
            catch (Exception exception)
            {
                // What escapes a callback, an async void one too, lands here, as on a phone's loop.
                onError(exception);
            }
        }
    }

    /// <summary>
    /// Base SynchronizationContext.Post queues work to the thread pool; here each callback goes to
    /// the single UI thread and runs in the order it was posted.
    /// </summary>
    public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

    /// <summary>
    /// Base SynchronizationContext.Send runs the callback at once on the calling thread; here it
    /// runs on the UI thread, and the caller blocks until it finishes and gets its exception
    /// rethrown.
    /// </summary>
    public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; });

    public override SynchronizationContext CreateCopy() => this;

    /// <summary>
    /// Runs the function on the UI thread and waits for its result.
    /// </summary>
    public T Invoke<T>(Func<T> function)
    {
        if (!IsDispatchRequired)
            return function();

        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Post(_ =>
        {
            try
            {
                done.SetResult(function());
            }
            catch (Exception exception)
            {
                done.SetException(exception);
            }
        }, null);
        try
        {
            return done.Task.Result;
        }
        catch (AggregateException exception)
        {
            ExceptionDispatchInfo.Throw(exception.InnerException);
            throw;
        }
    }

    public IDispatcher GetForCurrentThread() => this;

    public bool IsDispatchRequired => Thread.CurrentThread != thread;

    public bool Dispatch(Action action)
    {
        Post(_ => action(), null);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        _ = Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new Timer(this);

    private sealed class Timer : IDispatcherTimer
    {
        private readonly UiThread ui;
        private System.Threading.Timer timer;

        public Timer(UiThread ui) => this.ui = ui;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            timer = new System.Threading.Timer(_ => ui.Dispatch(() =>
            {
                if (!IsRepeating)
                    Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
