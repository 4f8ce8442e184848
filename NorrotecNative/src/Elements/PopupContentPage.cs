/*
 * A popup page base that creates its own NorrotecAPI and stores a TrackPrefix. It offers
 * SetProperty for change notification, logging helpers, and wrappers that hand delegates to
 * CoreUtility under the name TrackPrefix, a dot and the method name, so prefix Login and name
 * Submit give Login.Submit. ExecuteMethodOnMainThread runs the same wrapper on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Elements
{
    public class PopupContentPage : PopupPage
    {
        public PopupContentPage(string trackPrefix)
        {
            API = new NorrotecAPI();
            TrackPrefix = trackPrefix;
        }

        public NorrotecAPI API { get; protected set; }

        protected string TrackPrefix { get; set; }

        /// <summary>
        /// Returns false without notifying when the value equals the stored one under the type's
        /// default equality. Otherwise it stores the value, runs onChanged, raises
        /// OnPropertyChanged and returns true. If onChanged or a change handler throws, the error
        /// is logged as TrackPrefix.SetProperty:name and false is returned, with the new value
        /// already stored.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "", Action onChanged = null)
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
                CoreUtility.Logger.LogError(TrackPrefix + ".SetProperty:" + propertyName, ex);
                return false;
            }
        }

        protected void LogError(Exception ex, string methodName = "")
        {
            // An empty or whitespace method name is logged as -Not Set-.
            string name = string.IsNullOrWhiteSpace(methodName) ? "-Not Set-" : methodName;
            API.Logger.LogError(TrackPrefix + "." + name, ex);
        }

        protected void LogTrace(string message)
        {
            // Writes the message at debug level without adding TrackPrefix.
            API.Logger.LogDebug(message);
        }

        protected void ExecuteMethodOnMainThread(string name, Action action, Action<Exception> onError = null)
        {
            // The action is queued, so this method returns before the action runs. An exception
            // that escapes ExecuteMethod is logged and passed to onError, and one thrown by
            // onError is logged rather than rethrown.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    ExecuteMethod(name, action, onError);
                }
                catch (Exception ex)
                {
                    LogError(ex, name);
                    try
                    {
                        onError?.Invoke(ex);
                    }
                    catch (Exception inner)
                    {
                        LogError(inner, name);
                    }
                }
            });
        }

        /// <summary>
        /// Because async lambdas bind to Func&lt;Task&gt; before Action, this compile-time error
        /// sends them to ExecuteMethodAsync instead.
        /// </summary>
        [Obsolete("Incorrect api call, use the Async Version of this method", true)]
        protected virtual void ExecuteMethod(string name, Func<Task> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        { }

        protected virtual void ExecuteMethod(string name, Action method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            CoreUtility.ExecuteMethod($"{TrackPrefix}.{name}", method, onError, supressMethodLogging);
        }

        protected virtual Task ExecuteMethodAsync(string name, Func<Task> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            return CoreUtility.ExecuteMethodAsync($"{TrackPrefix}.{name}", method, onError, supressMethodLogging);
        }

        protected virtual T ExecuteFunction<T>(string name, Func<T> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            return CoreUtility.ExecuteFunction($"{TrackPrefix}.{name}", method, onError, supressMethodLogging);
        }

        protected virtual T ExecuteThrowingFunction<T>(string name, Func<T> method, bool supressMethodLogging = false)
        {
            // The error callback rethrows whatever exception it is given instead of absorbing it.
            return CoreUtility.ExecuteFunction($"{TrackPrefix}.{name}", method, (ex) => { throw ex; }, supressMethodLogging);
        }

        protected virtual Task<T> ExecuteFunctionAsync<T>(string name, Func<Task<T>> method, Action<Exception> onError = null)
        {
            return CoreUtility.ExecuteFunctionAsync($"{TrackPrefix}.{name}", method, onError);
        }

        protected virtual Task<T> ExecuteThrowingFunctionAsync<T>(string name, Func<Task<T>> method)
        {
            return CoreUtility.ExecuteFunctionAsync($"{TrackPrefix}.{name}", method, (ex) => { throw ex; });
        }
    }
}
