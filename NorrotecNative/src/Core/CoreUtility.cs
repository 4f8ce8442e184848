using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Norrotec.Native.App;
using Norrotec.SDK.Exceptions;
using Xamarin.Forms;

namespace Norrotec.Native.Core
{
    /// <summary>
    /// The Execute* wrappers every class goes through: each runs its delegate, logs an exception
    /// under the given name, hands it to onError and returns the default value instead of throwing.
    /// An onError that rethrows passes the exception on to the caller.
    /// </summary>
    public static class CoreUtility
    {
        public static ILogger Logger
            => App.Implementation.Logger.Instance;

        public static void ExecuteMethod(string name, Action method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            try
            {
                if (!supressMethodLogging)
                {
                    Logger.LogDebug(name);
                }
                method();
            }
            catch (Exception ex)
            {
                Logger.LogError(name, ex);
                onError?.Invoke(ex);
            }
        }

        public static void ExecuteMethod(Action method, Action<Exception> onError = null, bool supressMethodLogging = false, [CallerMemberName] string name = "")
        {
            ExecuteMethod(name, method, onError, supressMethodLogging);
        }

        public static T ExecuteFunction<T>(string name, Func<T> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            try
            {
                if (!supressMethodLogging)
                {
                    Logger.LogDebug(name);
                }
                return method();
            }
            catch (Exception ex)
            {
                Logger.LogError(name, ex);
                onError?.Invoke(ex);
                return default(T);
            }
        }

        public static T ExecuteFunction<T>(Func<T> method, Action<Exception> onError = null, bool supressMethodLogging = false, [CallerMemberName] string name = "")
        {
            return ExecuteFunction(name, method, onError, supressMethodLogging);
        }

        public static async Task ExecuteMethodAsync(string name, Func<Task> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            try
            {
                if (!supressMethodLogging)
                {
                    Logger.LogDebug(name);
                }
                await method();
            }
            catch (Exception ex)
            {
                Logger.LogError(name, ex);
                onError?.Invoke(ex);
            }
        }

        public static Task ExecuteMethodAsync(Func<Task> method, Action<Exception> onError = null, bool supressMethodLogging = false, [CallerMemberName] string name = "")
        {
            return ExecuteMethodAsync(name, method, onError, supressMethodLogging);
        }

        public static async Task<T> ExecuteFunctionAsync<T>(string name, Func<Task<T>> method, Action<Exception> onError = null)
        {
            try
            {
                Logger.LogDebug(name);
                return await method();
            }
            catch (Exception ex)
            {
                Logger.LogError(name, ex);
                onError?.Invoke(ex);
                return default(T);
            }
        }

        /// <summary>
        /// Runs the method on the main thread; the task completes when it has run.
        /// </summary>
        public static Task ExecuteMethodOnUIAsync(string name, Func<Task> method, Action<Exception> onError = null)
        {
            return ExecuteMethodAsync(name, () => Device.InvokeOnMainThreadAsync(() => ExecuteMethodAsync(name, method, onError)));
        }

        /// <summary>
        /// Queued to the main thread and returns at once, without waiting for it to run.
        /// </summary>
        public static void ExecuteBeginMethodOnUI(string name, Action method, Action<Exception> onError = null)
        {
            ExecuteMethod(name, () => Device.BeginInvokeOnMainThread(() => ExecuteMethod(name, method, onError)));
        }

        public static void ExecuteBeginMethodOnUI(string name, Func<Task> method, Action<Exception> onError = null)
        {
            ExecuteMethod(name, () => Device.BeginInvokeOnMainThread(async () => await ExecuteMethodAsync(name, method, onError)));
        }

        /// <summary>
        /// Starts the task without waiting for it; its failure is logged and goes no further.
        /// </summary>
        public static void FireAndForgetTask(Func<Task> action)
        {
            _ = ExecuteMethodAsync("CoreUtility.FireAndForgetTask", action);
        }

        /// <summary>
        /// A failure that says this app version is outdated ends the session through the
        /// application's outdated flow; other failures are only logged by the caller.
        /// </summary>
        public static void HandleException(Exception ex)
        {
            ExecuteMethod("CoreUtility.HandleException", () =>
            {
                var outdated = IsOutdated(ex);
                if (outdated.Item1)
                {
                    new NorrotecAPI().Application.Outdated(outdated.Item2);
                }
            });
        }

        public static bool IsUnauthorized(Exception ex)
            => IsStatus(ex, HttpStatusCode.Unauthorized);

        public static bool IsForbidden(Exception ex)
            => IsStatus(ex, HttpStatusCode.Forbidden);

        /// <summary>
        /// The server answers 426 (Upgrade Required) to an app version it no longer serves; Item2
        /// is its message.
        /// </summary>
        public static (bool, string) IsOutdated(Exception ex)
        {
            var inner = ex?.FirstNonAggregateException();
            return IsStatus(inner, HttpStatusCode.UpgradeRequired) ? (true, inner.Message) : (false, null);
        }

        static bool IsStatus(Exception ex, HttpStatusCode status)
            => ex?.FirstNonAggregateException() is EndpointException endpointException && endpointException.StatusCode == status;
    }
}
