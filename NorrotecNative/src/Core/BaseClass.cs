/*
 * Base for classes that route work through CoreUtility's Execute* wrappers, logging each call as
 * "{TrackPrefix}.{name}", and that raise PropertyChanged for bindings. The OrSkip methods share
 * the _running set. While a method is still running, a second call with the same name returns at
 * once. The set belongs to one instance, and its keys carry no prefix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrotec.Native.Core
{
    /// <summary>
    /// Base for the app's services and view models: prefixes every logged method name with
    /// TrackPrefix, as BaseContentPage does for pages.
    /// </summary>
    public class BaseClass : INotifyPropertyChanged
    {
        /// <summary>
        /// Each instance creates its own NorrotecAPI, which subclasses may replace through the
        /// protected setter.
        /// </summary>
        public BaseClass(string trackPrefix)
        {
            this.API = new NorrotecAPI();
            this.TrackPrefix = trackPrefix;
        }

        public NorrotecAPI API { get; protected set; }

        protected string TrackPrefix { get; set; }

        /// <summary>
        /// Names of the methods now running that refused reentry.
        /// </summary>
        readonly HashSet<string> _running = new HashSet<string>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns true only when the value changed. A value equal by
        /// EqualityComparer&lt;T&gt;.Default leaves everything untouched; otherwise the field is
        /// written, onChanged runs, and then PropertyChanged fires. An exception from onChanged or
        /// a handler is logged as "SetProperty:{name}" and yields false, while the new value stays
        /// stored.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName]string propertyName = "",
            Action onChanged = null)
        {
            try
            {
                if (EqualityComparer<T>.Default.Equals(backingStore, value))
                {
                    return false;
                }
                backingStore = value;
                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
                return true;
            }
            catch (Exception ex)
            {
                LogError(ex, $"SetProperty:{propertyName}");
                return false;
            }
        }

        protected void LogError(Exception ex, string method = "")
        {
            // A blank name is logged as "-Not Set-"; for example, TrackPrefix "Home" gives
            // "Home.-Not Set-".
            string methodTrack = string.IsNullOrWhiteSpace(method) ? "-Not Set-" : method;
            CoreUtility.Logger.LogError($"{TrackPrefix}.{methodTrack}", ex);
        }

        protected void LogTrace(string message)
        {
            // Unlike LogError, this logs the message as given, without TrackPrefix.
            CoreUtility.Logger.LogDebug(message);
        }

        protected void BeginInvokeOnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }

        protected Task BeginInvokeOnMainThreadAsync(Func<Task> action)
        {
            // The returned task completes when the delegate's own task on the main thread
            // completes, unlike BeginInvokeOnMainThread, which only queues.
            return Device.InvokeOnMainThreadAsync(action);
        }

        protected virtual void ExecuteMethod(string name, Action action, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            CoreUtility.ExecuteMethod($"{TrackPrefix}.{name}", action, onError, supressMethodLogging);
        }

        /// <summary>
        /// CallerMemberName fills name with the calling member, so a call made inside Save is
        /// logged as "{TrackPrefix}.Save".
        /// </summary>
        protected virtual void ExecuteMethod(Action action, Action<Exception> onError = null, bool supressMethodLogging = false, [CallerMemberName] string name = "")
        {
            ExecuteMethod(name, action, onError, supressMethodLogging);
        }

        protected virtual Task ExecuteMethodAsync(string name, Func<Task> action, Action<Exception> onError = null, bool supressMethodLogging = false, bool canReenter = true)
        {
            if (canReenter)
            {
                return CoreUtility.ExecuteMethodAsync($"{TrackPrefix}.{name}", action, onError, supressMethodLogging);
            }
            // Add runs under the lock and before the task starts, so two threads racing on one
            // name cannot both pass. A skipped call gets an already completed task and cannot tell
            // that it was skipped.
            lock (_running)
            {
                // A call that arrives while the same method is still running is skipped.
                if (!_running.Add(name))
                {
                    return Task.CompletedTask;
                }
            }
            return CoreUtility.ExecuteMethodAsync($"{TrackPrefix}.{name}", async () =>
            {
                try
                {
                    await action();
                }
                finally
                {
                    // Removal sits in the wrapped delegate's finally, so the name is freed whether
                    // action completes or throws, and before CoreUtility logs the failure.
                    lock (_running)
                    {
                        _running.Remove(name);
                    }
                }
            }, onError, supressMethodLogging);
        }

        protected virtual Task ExecuteMethodAsync(Func<Task> action, Action<Exception> onError = null, bool supressMethodLogging = false, [CallerMemberName] string name = "")
        {
            // This overload always allows reentry; only the OrSkip overloads turn the guard on.
            return ExecuteMethodAsync(name, action, onError, supressMethodLogging);
        }

        protected virtual Task ExecuteMethodOrSkipAsync(string name, Func<Task> action, Action<Exception> onError = null)
        {
            return ExecuteMethodAsync(name, action, onError, false, canReenter: false);
        }

        protected virtual Task ExecuteMethodOrSkipAsync(Func<Task> action, Action<Exception> onError = null, [CallerMemberName] string name = "")
        {
            return ExecuteMethodOrSkipAsync(name, action, onError);
        }

        /// <summary>
        /// Shares the set with the async guard, so a call skips while any method of the same name
        /// runs in this instance, including a nested call from inside action.
        /// </summary>
        protected virtual void ExecuteMethodOrSkip(string name, Action action, Action<Exception> onError = null)
        {
            lock (_running)
            {
                // A call that arrives while the same method is still running is skipped.
                if (!_running.Add(name))
                {
                    return;
                }
            }
            try
            {
                ExecuteMethod(name, action, onError);
            }
            finally
            {
                // ExecuteMethod already catches, so this finally mainly frees the name when
                // onError rethrows.
                lock (_running)
                {
                    _running.Remove(name);
                }
            }
        }

        protected virtual T ExecuteFunction<T>(string name, Func<T> function, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            // On failure the caller gets default(T), such as null for a reference or 0 for an int,
            // after onError runs.
            return CoreUtility.ExecuteFunction($"{TrackPrefix}.{name}", function, onError, supressMethodLogging);
        }

        protected virtual T ExecuteFunction<T>(Func<T> function, Action<Exception> onError = null, bool supressMethodLogging = false, [CallerMemberName] string name = "")
        {
            return ExecuteFunction(name, function, onError, supressMethodLogging);
        }

        protected virtual Task<T> ExecuteFunctionAsync<T>(string name, Func<Task<T>> function, Action<Exception> onError = null)
        {
            return CoreUtility.ExecuteFunctionAsync($"{TrackPrefix}.{name}", function, onError);
        }

        protected virtual Task<T> ExecuteFunctionAsync<T>(Func<Task<T>> function, Action<Exception> onError = null, [CallerMemberName] string name = "")
        {
            return ExecuteFunctionAsync(name, function, onError);
        }

        /// <summary>
        /// Queued to the main thread and not awaited.
        /// </summary>
        protected void ExecuteBeginMethodOnUI(string name, Action method, Action<Exception> onError = null)
        {
            CoreUtility.ExecuteBeginMethodOnUI($"{TrackPrefix}.{name}", method, onError);
        }

        /// <summary>
        /// The task is awaited inside the queued callback on the main thread, so its failure is
        /// logged there and never reaches this caller.
        /// </summary>
        protected void ExecuteBeginMethodOnUI(string name, Func<Task> method, Action<Exception> onError = null)
        {
            CoreUtility.ExecuteBeginMethodOnUI($"{TrackPrefix}.{name}", method, onError);
        }

        protected void ExecuteBeginMethodOnUI(Action method, Action<Exception> onError = null, [CallerMemberName] string name = "")
        {
            ExecuteBeginMethodOnUI(name, method, onError);
        }
    }
}
