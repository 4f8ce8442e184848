/*
 * Contract for debug messages and source-tagged exceptions, with the same shape as ILogger.
 */
using System;

namespace Norrotec.Native.Core
{
    public interface INativeLogger
    {
        void LogDebug(string message);

        void LogError(string source, Exception ex);
    }
}
