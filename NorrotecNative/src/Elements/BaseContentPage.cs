/*
 * Serves as a base for Xamarin.Forms pages: it gives each page its own NorrotecAPI and prefixes
 * every logging and execution name with the page's TrackPrefix. Derived pages run their work
 * through the Execute* helpers, which forward to CoreUtility under the name "Prefix.name". The
 * page also sets the platform status bar to its background colour whenever it appears, and it
 * offers a SetProperty helper for raising change notifications on page properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Xamarin.Forms;



namespace Norrotec.Native.Elements
{
    public class BaseContentPage : ContentPage
    {
        /// <summary>
        /// trackPrefix becomes the first part of every logged name, for example "Login" plus
        /// "OnAppearing" gives "Login.OnAppearing".
        /// </summary>
        public BaseContentPage(string trackPrefix)
        {            
            this.API = new NorrotecAPI();
            this.TrackPrefix = trackPrefix;
        }

        public NorrotecAPI API { get; protected set; }

        protected string TrackPrefix { get; set; }

        /// <summary>
        /// Returns false and raises nothing when the value is unchanged by the default equality
        /// comparer. Otherwise it stores the value, runs onChanged, and only then raises
        /// PropertyChanged. Any exception is logged and reported as false.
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
                LogError(ex,$"SetProperty:{propertyName}");
                return false;
            }
        }

        protected override void OnAppearing()
        {
            ExecuteMethod("OnAppearing", () =>
            {                
                base.OnAppearing();
                // Runs after base.OnAppearing so the status bar takes this page's BackgroundColor
                // each time the page is shown.
                API.ViewPlatform.SetStatusBarColor(this.BackgroundColor);
            });
        }
        
        protected void LogError(Exception ex, string method = "")
        {
            // A blank method name is logged as "-Not Set-", so a prefix "Login" with no method
            // gives "Login.-Not Set-".
            string methodTrack = string.IsNullOrWhiteSpace(method) ? "-Not Set-" : method;
            API.Logger.LogError($"{TrackPrefix}.{methodTrack}", ex);
        }
        
        protected void LogTrace(string message)
        {
            API.Logger.LogDebug(message);
        }

        /// <summary>
        /// Queues the work on the UI thread and returns before it runs. The outer catch handles
        /// anything escaping ExecuteMethod, and onError is guarded so a failing handler is only
        /// logged.
        /// </summary>
        protected void ExecuteMethodOnMainThread(string name, Action action, Action<Exception> onError = null)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    ExecuteMethod(name, action, onError);
                }
                catch (Exception ex)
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
        /// An async lambda passed to ExecuteMethod binds to this Func&lt;Task&gt; overload rather
        /// than the Action one. Because it is marked obsolete as an error, such a call fails to
        /// compile and must use ExecuteMethodAsync.
        /// </summary>
        [Obsolete("Incorrect api call, use the Async Version of this method", true)]
        protected virtual void ExecuteMethod(string name, Func<Task> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
        }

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

        /// <summary>
        /// The onError handler throws the exception again, so a failure is raised from the handler
        /// instead of only being reported.
        /// </summary>
        protected virtual T ExecuteThrowingFunction<T>(string name, Func<T> method, bool supressMethodLogging = false)
        {
            return CoreUtility.ExecuteFunction($"{TrackPrefix}.{name}", method, (ex) =>
            {
                throw ex;
            }, supressMethodLogging);
        }

        protected virtual Task<T> ExecuteFunctionAsync<T>(string name, Func<Task<T>> method, Action<Exception> onError = null)
        {
            return CoreUtility.ExecuteFunctionAsync($"{TrackPrefix}.{name}", method, onError);
        }

        /// <summary>
        /// This is the async counterpart of ExecuteThrowingFunction: the onError handler throws the
        /// caught exception again.
        /// </summary>
        protected virtual Task<T> ExecuteThrowingFunctionAsync<T>(string name, Func<Task<T>> method)
        {
            return CoreUtility.ExecuteFunctionAsync($"{TrackPrefix}.{name}", method, (ex) =>
            {
                throw ex;
            });
        }
    }
}
