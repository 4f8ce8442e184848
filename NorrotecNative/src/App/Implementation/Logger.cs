/*
 * Singleton ILogger that forwards errors to App Center crash reporting, while debug messages
 * produce no output. The single instance is created on the first read of Instance and reused after
 * that.
 */
using System;
using Norrotec.Native.Core;
using Microsoft.AppCenter.Crashes;

namespace Norrotec.Native.App.Implementation
{
    public class Logger : ILogger
    {
        private Logger()
        {
        }

        private static readonly Lazy<Logger> _lazyInstance = new Lazy<Logger>(() =>
        {
            return new Logger();
        });

        public static Logger Instance => _lazyInstance.Value;

        public void LogDebug(string message)
        {
        }

        public void LogError(string source, Exception ex)
        {
            ex.FormatException(source);
            Crashes.TrackError(ex);
        }

    }
}
