using System;
using System.Diagnostics;
using System.Text;
using Acr.UserDialogs;
using Norrotec.Native.Core;

namespace Norrotec.Native
{
    /// <summary>
    /// Extension methods the whole app uses on exceptions, disposables, dialogs and objects.
    /// </summary>
    public static class CoreExtensions
    {
        /// <summary>
        /// Unwraps AggregateExceptions (as thrown by Task.Wait / Result) down to the first real
        /// failure.
        /// </summary>
        public static Exception FirstNonAggregateException(this Exception ex)
        {
            while (ex is AggregateException aggregate && aggregate.InnerException != null)
            {
                ex = aggregate.InnerException;
            }
            return ex;
        }

        public static bool IsUnauthorized(this Exception ex)
            => CoreUtility.IsUnauthorized(ex);

        public static bool IsForbidden(this Exception ex)
            => CoreUtility.IsForbidden(ex);

        public static (bool, string) IsOutdated(this Exception ex)
            => CoreUtility.IsOutdated(ex);

        /// <summary>
        /// Formats the exception with its source and inner exceptions, and writes it to the trace
        /// listeners (System.Diagnostics.Trace).
        /// </summary>
        public static string FormatException(this Exception ex, string source)
        {
            var text = new StringBuilder();
            text.Append("[").Append(source).Append("] ");
            for (var current = ex; current != null; current = current.InnerException)
            {
                if (current != ex)
                {
                    text.Append(" ---> ");
                }
                text.Append(current.GetType().Name).Append(": ").Append(current.Message);
            }
            text.AppendLine().Append(ex?.StackTrace);
            var result = text.ToString();
            Trace.WriteLine(result, "Error");
            return result;
        }

        /// <summary>
        /// Disposes when not null and returns null, so "x = x.DisposeSafe();" also clears the field.
        /// </summary>
        public static T DisposeSafe<T>(this T disposable) where T : class, IDisposable
        {
            CoreUtility.ExecuteMethod("CoreExtensions.DisposeSafe", () => disposable?.Dispose());
            return null;
        }

        public static IDisposable ErrorToast(this IUserDialogs dialogs, string title, string message, TimeSpan duration)
        {
            var text = string.IsNullOrWhiteSpace(title) ? message : $"{title}: {message}";
            return dialogs.Toast(text, duration);
        }

        public static T As<T>(this object value)
            => value is T typed ? typed : default(T);
    }
}
