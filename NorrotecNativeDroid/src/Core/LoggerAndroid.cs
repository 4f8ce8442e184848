/*
 * Android implementation of the native logger interface. Debug messages produce no output, and
 * errors are handed, together with their source, to the exception's FormatException extension.
 */
using System;
using Norrotec.Native.Core;
using Android.Util;

namespace Norrotec.Native.Droid.Core
{
    public class LoggerAndroid : INativeLogger
    {
        public LoggerAndroid() : base()
        {
        }

        public void LogDebug(string message)
        {
        }

        public void LogError(string source, Exception ex)
        {
            ex.FormatException(source);
        }
    }
}
