// Stand-in for the phone: Android's main (UI) thread and its Looper. One dedicated thread runs a
// single-threaded SynchronizationContext loop; Xamarin.Forms (through stubs/Android's Forms.Init)
// captures this context, so everything the app posts to the main thread runs here, one item at a time.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Norrotec.StandIn.Device
{
    public sealed class UiThread : IDisposable
    {
        private static readonly AsyncLocal<UiThread> _current = new AsyncLocal<UiThread>();
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State, bool Quiet)> _queue = new BlockingCollection<(SendOrPostCallback, object, bool)>();
        private readonly Thread _thread;
        private readonly LooperContext _context;
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private long _lastWorkTicks;
        private int _executing;
        private int _pendingOperations;
        private int _openRequests;

        public UiThread()
        {
            _context = new LooperContext(this);
            _thread = new Thread(Loop) { Name = "main", IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// Called on the UI thread whenever its queue runs empty (the device's "next frame"); returns true
        /// when it did work of the app's (which then counts as the app's work).
        /// </summary>
        public Func<bool> AfterWork { get; set; }

        /// <summary>Exceptions that escaped a work item (on Android: the app's crash).</summary>
        public List<Exception> Errors { get; } = new List<Exception>();

        public SynchronizationContext Context => _context;

        public bool IsCurrent => Thread.CurrentThread == _thread;

        /// <summary>No queued or running work.</summary>
        public bool IsIdle => _queue.Count == 0 && Volatile.Read(ref _executing) == 0;

        /// <summary>
        /// The UI thread whose work (directly, or through the tasks and timers it started) is running now;
        /// null for work no phone started (e.g. a test's own calls).
        /// </summary>
        public static UiThread Current => _current.Value;

        /// <summary>HTTP requests started by this thread's work that have not been answered yet.</summary>
        public int OpenRequests => Volatile.Read(ref _openRequests);

        internal void RequestStarted() => Interlocked.Increment(ref _openRequests);

        internal void RequestEnded() => Interlocked.Decrement(ref _openRequests);

        /// <summary>async void methods started on this thread that have not finished yet.</summary>
        public int PendingOperations => Volatile.Read(ref _pendingOperations);

        /// <summary>Time since the last work item of the app was queued or finished.</summary>
        public TimeSpan SinceLastWork => TimeSpan.FromTicks(Math.Max(0, _clock.Elapsed.Ticks - Interlocked.Read(ref _lastWorkTicks)));

        /// <summary>Counts as the app's work now (for work the device did for the app inside its own look).</summary>
        public void MarkWork()
        {
            Interlocked.Exchange(ref _lastWorkTicks, _clock.Elapsed.Ticks);
        }

        public void Post(Action action)
        {
            _context.Post(_ => action(), null);
        }

        public Task<T> Run<T>(Func<T> function)
        {
            return Run(function, false);
        }

        /// <summary>Runs a look at the app (e.g. reading the screen) that does not count as the app's own work.</summary>
        public Task<T> RunQuiet<T>(Func<T> function)
        {
            return Run(function, true);
        }

        private Task<T> Run<T>(Func<T> function, bool quiet)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            if (!Enqueue(_ =>
            {
                try
                {
                    done.SetResult(function());
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            }, null, quiet))
            {
                done.SetException(new ObjectDisposedException(nameof(UiThread), "The phone is switched off."));
            }
            return done.Task;
        }

        public Task Run(Action action)
        {
            return Run(() =>
            {
                action();
                return true;
            });
        }

        /// <summary>Starts an async function on the UI thread; the task ends when the function's task ends.</summary>
        public Task<T> RunAsync<T>(Func<Task<T>> function)
        {
            return Run(function).Unwrap();
        }

        public Task RunAsync(Func<Task> function)
        {
            return Run(function).Unwrap();
        }

        /// <summary>Queues work for the UI thread; false when the phone is switched off (the work is dropped).</summary>
        private bool Enqueue(SendOrPostCallback callback, object state, bool quiet = false)
        {
            if (!quiet)
            {
                Interlocked.Exchange(ref _lastWorkTicks, _clock.Elapsed.Ticks);
            }
            try
            {
                _queue.Add((callback, state, quiet));
                return true;
            }
            catch (InvalidOperationException)
            {
                // The phone was switched off.
                return false;
            }
        }

        private void Loop()
        {
            // Flows with the execution context into every task and timer started from this thread.
            _current.Value = this;
            SynchronizationContext.SetSynchronizationContext(_context);
            foreach (var item in _queue.GetConsumingEnumerable())
            {
                Volatile.Write(ref _executing, 1);
                try
                {
                    item.Callback(item.State);
                    if (_queue.Count == 0 && AfterWork != null && AfterWork() && item.Quiet)
                    {
                        Interlocked.Exchange(ref _lastWorkTicks, _clock.Elapsed.Ticks);
                    }
                }
                catch (Exception e)
                {
                    lock (Errors)
                    {
                        Errors.Add(e);
                    }
                    Console.Error.WriteLine("[device] uncaught exception on the main thread: " + e);
                }
                finally
                {
                    if (!item.Quiet)
                    {
                        Interlocked.Exchange(ref _lastWorkTicks, _clock.Elapsed.Ticks);
                    }
                    Volatile.Write(ref _executing, 0);
                }
            }
        }

        /// <summary>The phone was switched off: this thread takes no more work.</summary>
        public bool IsSwitchedOff => _queue.IsAddingCompleted;

        public void Dispose()
        {
            _queue.CompleteAdding();
            if (!IsCurrent)
            {
                _thread.Join(TimeSpan.FromSeconds(5));
            }
        }

        private sealed class LooperContext : SynchronizationContext
        {
            private readonly UiThread _owner;

            public LooperContext(UiThread owner)
            {
                _owner = owner;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // Xamarin.Forms' main-thread services are static, so the background work of an app on a
                // phone that was switched off (e.g. an animation loop on the thread pool) would reach the
                // next phone's UI thread: on Android that process is gone, so its posts are dropped.
                var from = UiThread.Current;
                if (from != null && from != _owner && from.IsSwitchedOff)
                {
                    return;
                }
                _owner.Enqueue(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_owner.IsCurrent)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    Exception error = null;
                    bool queued = _owner.Enqueue(_ =>
                    {
                        try
                        {
                            d(state);
                        }
                        catch (Exception e)
                        {
                            error = e;
                        }
                        finally
                        {
                            done.Set();
                        }
                    }, null);
                    if (!queued)
                    {
                        throw new ObjectDisposedException(nameof(UiThread), "The phone is switched off.");
                    }
                    done.Wait();
                    if (error != null)
                    {
                        throw error;
                    }
                }
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref _owner._pendingOperations);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref _owner._pendingOperations);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
