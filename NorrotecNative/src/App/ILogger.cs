/*
 * Contract for writing debug text and exceptions tagged with a source string.
 */
using System;

namespace Norrotec.Native.App
{
    public interface ILogger
    {
        void LogDebug(string message);

        void LogError(string source, Exception ex);
    }
}
