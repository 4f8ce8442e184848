/*
 * Sends login, sign-up, custom events and screen views to Google Analytics and to an injected
 * appsFlyerAnalytics tracker. Each call runs through the base class's ExecuteMethod under its own
 * method name. Before every live send, the signed-in user's user_id is copied to both trackers so
 * the event carries it. When DebugOnly is true, nothing is sent and the event and the anonymous
 * client id are written to the console instead. Only the labelled TrackEvent consults
 * ShouldExecuteOnAppsFlyer. TrackScreenView also remembers the previous screen name between calls.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using Norrotec.Native.Core;
using Norrotec.Native.APP;
using Norrotec.SDK.Models;
using Plugin.GoogleAnalytics;
using Analytics = Norrotec.Native.Analytics;
namespace Norrotec.Native.App.Implementation
{
    public class NorrotecAnalytics : BaseClass, INorrotecAnalytics
    {
        /// <summary>
        /// Last non-empty screen passed to TrackScreenView. It is kept on this instance across
        /// calls and read as the previous page of the next view.
        /// </summary>
        private String _previousPage;

        public NorrotecAnalytics(INorrotecApplication norrotecApplication, IAppsFlyerAnalytics appsFlyerAnalytics) : base("NorrotecAnalytics")
        {
            Application = norrotecApplication;
            this.appsFlyerAnalytics = appsFlyerAnalytics;
        }

        public INorrotecApplication Application { get; set; }

        protected IAppsFlyerAnalytics appsFlyerAnalytics { get; set; }

        /// <summary>
        /// Defaults to false, so events go to the live trackers unless a caller sets this.
        /// </summary>
        public bool DebugOnly { get; set; }

        /// <summary>
        /// Reports a login as category login and action success with the caller's label. It goes
        /// through the labelled TrackEvent, so the AppsFlyer filter applies.
        /// </summary>
        public void SendAnalyticsForLogin(UserSlim user, string loginEventLabel)
        {
            ExecuteMethod(nameof(SendAnalyticsForLogin), () =>
            {
                TrackEvent("login", "success", loginEventLabel);
            });
        }

        public void SendAnalyticsForSignUpComplete(UserSlim user, string signUpEventLabel)
        {
            ExecuteMethod(nameof(SendAnalyticsForSignUpComplete), () =>
            {
                TrackEvent("register", "success", signUpEventLabel);
            });
        }


        /// <summary>
        /// Unlabelled overload: every category/action pair goes to both trackers, with no
        /// ShouldExecuteOnAppsFlyer check.
        /// </summary>
        public void TrackEvent(String category, String action)
        {
            ExecuteMethod(nameof(TrackEvent), () =>
            {
                if (DebugOnly == true)
                {
                    Console.WriteLine("Analytics.TrackEvent: {0} >> {1}", category, action);
                    Console.WriteLine("CID: {0}", AnalyticsEngine.Current.PlatformInfoProvider.AnonymousClientId);
                }
                else
                {
                    if (Application.CurrentUser != null)
                    {
                        GoogleAnalytics.Current.Tracker.UserId = Application.CurrentUser.user_id.ToString();
                        appsFlyerAnalytics.UserId = Application.CurrentUser.user_id.ToString();
                    }
                    GoogleAnalytics.Current.Tracker.SendEvent(category, action);
                    appsFlyerAnalytics.TrackEvent(category, action);
                }
            });
        }

        public void TrackEvent(String category, String action, String label)
        {
            ExecuteMethod(nameof(TrackEvent), () =>
            {
                if (DebugOnly == true)
                {
                    Console.WriteLine("Analytics.TrackEvent: {0} >> {1} >> {2}", category, action, label);
                    Console.WriteLine("CID: {0}", AnalyticsEngine.Current.PlatformInfoProvider.AnonymousClientId);
                    // In debug mode the filter only decides whether the extra Not sending line is
                    // printed, because nothing is sent either way.
                    if (!ShouldExecuteOnAppsFlyer(category, action))
                    {
                        Console.WriteLine("Not sending " + category + action + label);
                        return;
                    }
                }
                else
                {
                    // Attributes the event to the signed-in user on both trackers. With no current
                    // user, the id property is not touched.
                    if (Application.CurrentUser != null)
                    {
                        GoogleAnalytics.Current.Tracker.UserId = Application.CurrentUser.user_id.ToString();
                        appsFlyerAnalytics.UserId = Application.CurrentUser.user_id.ToString();
                    }
                    GoogleAnalytics.Current.Tracker.SendEvent(category, action, label);
                    // Google Analytics always gets the labelled event, but AppsFlyer gets it only
                    // when the pair passes the filter. For example, question/submit reaches Google
                    // Analytics alone.
                    if (ShouldExecuteOnAppsFlyer(category, action))
                    {
                        appsFlyerAnalytics.TrackEvent(category, action, label);
                    }
                }
            });
        }

        public void TrackScreenView(String screen)
        {
            ExecuteMethod(nameof(TrackScreenView), () =>
            {
                // Null or empty names are dropped before any output and leave _previousPage
                // unchanged.
                if (String.IsNullOrEmpty(screen))
                    return;

                if (DebugOnly == true)
                {
                    Console.WriteLine("Analytics.TrackScreenView: {0}", screen);
                    Console.WriteLine("CID: {0}", AnalyticsEngine.Current.PlatformInfoProvider.AnonymousClientId);
                }
                else
                {
                    if (Application.CurrentUser != null)
                    {
                        GoogleAnalytics.Current.Tracker.UserId = Application.CurrentUser.user_id.ToString();
                        appsFlyerAnalytics.UserId = Application.CurrentUser.user_id.ToString();
                    }
                    GoogleAnalytics.Current.Tracker.SendView(screen);
                    appsFlyerAnalytics.TrackScreenView(screen);
                }


                // Page properties are the current page, the previous page (Not Set on the first
                // view) and a load time of Not Set. Example: viewing Home then Profile gives
                // Profile a previous page of Home.
                var properties = new Dictionary<String, String>
                {
                    { Analytics.Property_CurrentPage, screen }
                };

                if (String.IsNullOrEmpty(_previousPage))
                {
                    _previousPage = "Not Set";
                }

                properties.Add(Analytics.Property_PreviousPage, _previousPage);
                properties.Add(Analytics.Property_PageLoadTime, "Not Set");
                // Updated last, so the next call sees this screen as its previous page.
                _previousPage = screen;
            });
        }

        /// <summary>
        /// Returns false for exactly two case-sensitive pairs, question/submit and redeem/success.
        /// Every other pair returns true, including null strings.
        /// </summary>
        protected bool ShouldExecuteOnAppsFlyer(string category, string action)
        {
            return ExecuteFunction(nameof(ShouldExecuteOnAppsFlyer), () =>
            {
                if ((category == "question" && action == "submit") ||
                   (category == "redeem" && action == "success"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            });

        }
    }
}
