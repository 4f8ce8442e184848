/*
 * Contract to switch the user, log named events with an optional value dictionary, and flush.
 */
using System.Collections.Generic;

namespace Norrotec.Native.App
{
    public interface IBrazeAnalytics
    {
        void ChangeUser(string userId);

        void LogCustomEvent(string eventName, Dictionary<string, object> values = null);

        void Flush();
    }
}
