/*
 * Sends analytics events and screen views to AppsFlyer. Each call builds a dictionary of string
 * values, always including a "user id" entry taken from the settable UserId. It then logs the
 * event against the application context. The event name is the pipe-joined inputs for events and
 * the bare screen name for screen views.
 */
using Com.Appsflyer;
using Norrotec.Native.APP;
using Norrotec.Native.Core;
using System.Collections.Generic;
using System;
using Xamarin.Forms;

namespace Norrotec.Native.Droid.Core
{
    public class AppsFlyerAndroid : BaseClass, IAppsFlyerAnalytics
    {
        public AppsFlyerAndroid() : base("AppsFlyerAndroid")
        {

        }

        public string UserId { get; set; }


        public void TrackEvent(string category, string action)
        {
            ExecuteMethod(nameof(TrackEvent), () =>
            {
                // String values convert implicitly to Java.Lang.Object for the AppsFlyer Java API.
                var eventValues = new Dictionary<string, Java.Lang.Object>();
                eventValues.Add("category", category);
                eventValues.Add("action", action);

                if (UserId == null)
                {
                    // A null UserId is sent as an empty string, so the "user id" key is present on
                    // every event.
                    eventValues.Add("user id", "");
                }
                else
                {
                    eventValues.Add("user id", UserId);
                }
                // Event name joins the inputs with a pipe, for example category "Login" and action
                // "Tap" give "Login|Tap".
                AppsFlyerLib.Instance.LogEvent(Android.App.Application.Context, $"{category}|{action}", eventValues);
            });
        }

        public void TrackEvent(string category, string action, string label)
        {
            // Both overloads run under the same name "TrackEvent", so their log entries are not
            // told apart by overload.
            ExecuteMethod(nameof(TrackEvent), () =>
            {
                var eventValues = new Dictionary<string, Java.Lang.Object>();
                eventValues.Add("category", category);
                eventValues.Add("action", action);
                eventValues.Add("label", label);

                if (UserId == null)
                {
                    eventValues.Add("user id", "");
                }
                else

                {
                    eventValues.Add("user id", UserId);
                }
                // With label "Button" the name becomes "Login|Tap|Button", and the label is also
                // sent as its own value.
                AppsFlyerLib.Instance.LogEvent(Android.App.Application.Context, $"{category}|{action}|{label}", eventValues);
            });
        }

        public void TrackScreenView(string screen)
        {
            ExecuteMethod(nameof(TrackScreenView), () =>
            {
                var eventValues = new Dictionary<string, Java.Lang.Object>();
                eventValues.Add("screen", screen);

                if (UserId == null)
                {
                    eventValues.Add("user id", "");
                }
                else
                {
                    eventValues.Add("user id", UserId);
                }
                // Screen views use the screen name itself as the event name, with no prefix to
                // mark them apart from ordinary events.
                AppsFlyerLib.Instance.LogEvent(Android.App.Application.Context, screen, eventValues);
            });
        }
    }
}
