/*
 * Declares a settable user id, event tracking with and without a label, and screen-view tracking.
 */
namespace Norrotec.Native.APP
{
    public interface IAppsFlyerAnalytics
    {
        string UserId { get; set; }

        void TrackEvent(string category, string action);

        void TrackEvent(string category, string action, string label);

        void TrackScreenView(string screen);
    }
}
