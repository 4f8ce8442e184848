/*
 * Declares tracking for events, screens, login and sign-up; Norrotec.Native.APP is a different
 * namespace from Norrotec.Native.App because C# names are case-sensitive.
 */
using UserSlim = Norrotec.SDK.Models.UserSlim;

namespace Norrotec.Native.APP
{
    public interface INorrotecAnalytics
    {
        void TrackEvent(string category, string action);

        void TrackEvent(string category, string action, string label);

        void TrackScreenView(string screen);

        void SendAnalyticsForLogin(UserSlim user, string loginEventLabel);

        void SendAnalyticsForSignUpComplete(UserSlim user, string signUpEventLabel);
    }
}
