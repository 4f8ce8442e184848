/*
 * Gives content views a shared base: each piece of work runs through a CoreUtility wrapper under
 * the name "{TrackPrefix}.{name}", property changes raise notifications, and errors go to the API
 * logger. The constructor creates the NorrotecAPI instance that LogError, LogTrace and
 * ShowAlertWindow read later. The Execute helpers only build the prefixed name and forward to
 * CoreUtility. The throwing variants pass a handler that rethrows. ExecuteMethodOnMainThread
 * queues its work on the UI thread and adds a second catch around ExecuteMethod.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Norrotec.Native.Controls;
using Norrotec.Native.Core;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Rg.Plugins.Popup.Services;

namespace Norrotec.Native.Elements
{
    /// <summary>
    /// View counterpart of BaseContentPage, with the same TrackPrefix logging helpers plus a popup
    /// alert.
    /// </summary>
    public class BaseContentView : ContentView
    {
        /// <summary>
        /// The prefix is stored as given, so a prefix of "HomeView" and a name of "Load" are
        /// tracked as "HomeView.Load". An empty prefix still yields a leading dot, as in ".Load".
        /// </summary>
        public BaseContentView(string trackPrefix)
        {            
            API = new NorrotecAPI();
            TrackPrefix = trackPrefix;
        }

        /// <summary>
        /// Subclasses can replace API through the protected setter, and the helpers below read it
        /// each time they are called, so a replacement takes effect at once.
        /// </summary>
        public NorrotecAPI API { get; protected set; }

        protected string TrackPrefix { get; set; }

        protected virtual bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName]string propertyName = "",
            Action onChanged = null)
        {
            try
            {
                // The default comparer uses the type's Equals. For a reference type that doesn't
                // override it, a new instance with identical content still counts as a change and
                // raises a notification.
                if (EqualityComparer<T>.Default.Equals(backingStore, value))
                {
                    return false;
                }
                backingStore = value;
                // The value is already stored when onChanged runs. If onChanged throws, the new
                // value stays in place, the notification is skipped and the method returns false.
                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
                return true;
            }
            catch (Exception ex)
            {
                // Logs through CoreUtility.Logger instead of API, so the log is still written even
                // if API is null.
                CoreUtility.Logger.LogError($"{TrackPrefix}.SetProperty:{propertyName}", ex);
                return false;
            }
        }

        protected void LogError(Exception ex, string methodName = "")
        {
            // An empty or whitespace name is logged as "{TrackPrefix}.-Not Set-".
            string methodTrack = string.IsNullOrWhiteSpace(methodName) ? "-Not Set-" : methodName;
            API.Logger.LogError($"{TrackPrefix}.{methodTrack}", ex);
        }

        protected void LogTrace(string message)
        {
            // Trace messages are passed through without the TrackPrefix.
            API.Logger.LogDebug(message);
        }

        /// <summary>
        /// Queued to the main thread. The outer catch also covers anything rethrown from onError.
        /// </summary>
        protected void ExecuteMethodOnMainThread(string name, Action action, Action<Exception> onError = null)
        {            
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                try
                {                    
                    // onError is handed to the inner wrapper, so the outer catch only sees what
                    // escapes that wrapper.
                    ExecuteMethod(name, action, onError);
                }
                catch(Exception ex)
                {
                    LogError(ex, name);
                    if(onError != null)
                    {
                        try
                        {
                            onError(ex);
                        }
                        catch(Exception inner)
                        {
                            LogError(inner, name);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Shows an alert with a single localized OK button, falling back to "OK". The title
        /// defaults to empty.
        /// </summary>
        public async Task ShowAlertWindow(string message, string title = "")
        {
            await CoreUtility.ExecuteMethodAsync($"{TrackPrefix}.{nameof(ShowAlertWindow)}", async () =>
            {
                // Title, description and button text are all set before the push, so the popup
                // appears fully filled in.
                PopUpView popUp = new PopUpView();
                popUp.WindowTitle = title;
                popUp.WindowDescription = message;
                // When localization gives no text, the button falls back to "OK".
                popUp.RightButtonText = this.API.Localize(I18NToken.Generic_Okay, "OK");
                await PopupNavigation.Instance.PushAsync(popUp);
            });
        }

        /// <summary>
        /// Obsolete as an error, so async lambdas are steered to ExecuteMethodAsync.
        /// </summary>
        [Obsolete("Incorrect api call, use the Async Version of this method", true)]
        protected virtual void ExecuteMethod(string name, Func<Task> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
        }

        protected virtual void ExecuteMethod(string name, Action method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            // Unlike the obsolete overload, this one is chosen for synchronous lambdas. It adds
            // only the prefix and forwards every argument.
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

        /// <summary>
        /// Rethrows from the handler, so failures reach the caller after they are logged.
        /// </summary>
        protected virtual T ExecuteThrowingFunction<T>(string name, Func<T> method, bool supressMethodLogging = false)
        {
            return CoreUtility.ExecuteFunction($"{TrackPrefix}.{name}", method, (ex) =>
            {
                throw ex;
            }, supressMethodLogging);
        }

        /// <summary>
        /// The async function variants take no logging-suppression flag, so these calls use
        /// CoreUtility's default logging.
        /// </summary>
        protected virtual Task<T> ExecuteFunctionAsync<T>(string name, Func<Task<T>> method, Action<Exception> onError = null)
        {
            return CoreUtility.ExecuteFunctionAsync($"{TrackPrefix}.{name}", method, onError);
        }

        protected virtual Task<T> ExecuteThrowingFunctionAsync<T>(string name, Func<Task<T>> method)
        {
            // This is the async form of ExecuteThrowingFunction: the handler rethrows, so the
            // failure reaches the caller through the returned task instead of being absorbed.
            return CoreUtility.ExecuteFunctionAsync($"{TrackPrefix}.{name}", method, (ex) =>
            {
                throw ex;
            });
        }
    }
}
