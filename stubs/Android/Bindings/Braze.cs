// Stands in for the Braze (formerly Appboy) Android SDK binding (Com.Braze, Com.Appboy): the
// messaging service is not rebuilt here. Braze keeps the user it is given; a deep
// link the device hands to AppboyNavigator.DeliverDeepLink goes to the registered navigator, as a
// tapped Braze message's link does.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Appboy.UI.Actions;

namespace Com.Braze.Configuration
{
    public class BrazeConfig : Java.Lang.Object
    {
        BrazeConfig(Builder builder)
        {
            ApiKey = builder.ApiKey;
            CustomEndpoint = builder.CustomEndpoint;
        }

        public string ApiKey { get; }

        public string CustomEndpoint { get; }

        public class Builder : Java.Lang.Object
        {
            internal string ApiKey { get; private set; }

            internal string CustomEndpoint { get; private set; }

            public Builder SetApiKey(string apiKey)
            {
                ApiKey = apiKey;
                return this;
            }

            public Builder SetHandlePushDeepLinksAutomatically(bool handlePushDeepLinksAutomatically)
            {
                return this;
            }

            public Builder SetCustomEndpoint(string customEndpoint)
            {
                CustomEndpoint = customEndpoint;
                return this;
            }

            public Builder SetIsFirebaseCloudMessagingRegistrationEnabled(bool isFirebaseCloudMessagingRegistrationEnabled)
            {
                return this;
            }

            public Builder SetTriggerActionMinimumTimeIntervalSeconds(int minimumTriggerTimeInterval)
            {
                return this;
            }

            public Builder SetFirebaseCloudMessagingSenderIdKey(string firebaseSenderId)
            {
                return this;
            }

            public BrazeConfig Build()
            {
                return new BrazeConfig(this);
            }
        }
    }
}

namespace Com.Braze
{
    /// <summary>The Braze client: it knows the current user; events and flushes go nowhere, as messaging is not rebuilt.</summary>
    public class Braze : Java.Lang.Object
    {
        static readonly Braze Instance = new Braze();

        public static Braze GetInstance(Context context)
        {
            return Instance;
        }

        public string CurrentUserId { get; private set; }

        public void ChangeUser(string userId)
        {
            CurrentUserId = userId;
        }

        public void LogCustomEvent(string eventName, Models.Outgoing.BrazeProperties properties)
        {
        }

        public void RequestImmediateDataFlush()
        {
        }
    }

    /// <summary>Tells Braze about activity starts and stops (sessions, in-app messages).</summary>
    public class BrazeActivityLifecycleCallbackListener : Java.Lang.Object, Application.IActivityLifecycleCallbacks
    {
        public BrazeActivityLifecycleCallbackListener(bool sessionHandlingEnabled, bool registerInAppMessageManager)
        {
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }
    }
}

namespace Com.Braze.Models.Outgoing
{
    public class BrazeProperties : Java.Lang.Object
    {
        readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public BrazeProperties AddProperty(string key, string value)
        {
            _properties[key] = value;
            return this;
        }
    }
}

namespace Com.Braze.UI.Inappmessage
{
    /// <summary>Shows Braze in-app messages; no messages are sent to the stand-in device.</summary>
    public class BrazeInAppMessageManager : Java.Lang.Object
    {
        public static BrazeInAppMessageManager Instance { get; } = new BrazeInAppMessageManager();

        public void EnsureSubscribedToInAppMessageEvents(Context context)
        {
        }
    }
}

namespace Com.Appboy
{
    public static class Appboy
    {
        /// <summary>Sets the configuration Braze starts with.</summary>
        public static bool Configure(Context context, Com.Braze.Configuration.BrazeConfig config)
        {
            Configuration = config;
            return true;
        }

        internal static Com.Braze.Configuration.BrazeConfig Configuration { get; private set; }
    }
}

namespace Com.Appboy.UI.Actions
{
    /// <summary>A Braze message's link: opening it views the URI.</summary>
    public class UriAction : Java.Lang.Object
    {
        public UriAction(Android.Net.Uri uri)
        {
            Uri = uri;
        }

        public Android.Net.Uri Uri { get; }
    }
}

namespace Com.Appboy.UI
{
    public enum AppboyNavigatorIntentFlagPurpose
    {
        IntentFlagPurposeUriActionOpenWithWebviewActivity,
        IntentFlagPurposeUriActionOpenWithActionView,
        IntentFlagPurposeUriActionBackStackGetRootIntent,
        IntentFlagPurposeUriActionBackStackOnlyGetTargetIntent,
    }

    public interface IAppboyNavigator
    {
        int GetIntentFlags(AppboyNavigatorIntentFlagPurpose intentFlagPurpose);

        void GotoUri(Context context, UriAction uriAction);
    }

    /// <summary>Opens Braze links: by default in a new task, with an ACTION_VIEW intent.</summary>
    public class AppboyNavigator : Java.Lang.Object, IAppboyNavigator
    {
        static IAppboyNavigator _navigator;

        public static void SetAppboyNavigator(IAppboyNavigator navigator)
        {
            _navigator = navigator;
        }

        public static IAppboyNavigator GetAppboyNavigator()
        {
            return _navigator ?? (_navigator = new AppboyNavigator());
        }

        /// <summary>The device's entry point: the user opened a Braze message whose link is this URL.</summary>
        public static void DeliverDeepLink(string url)
        {
            GetAppboyNavigator().GotoUri(Application.Context, new UriAction(Android.Net.Uri.Parse(url)));
        }

        public virtual int GetIntentFlags(AppboyNavigatorIntentFlagPurpose intentFlagPurpose)
        {
            return (int)(ActivityFlags.NewTask | ActivityFlags.SingleTop);
        }

        public virtual void GotoUri(Context context, UriAction uriAction)
        {
            var intent = new Intent(Intent.ActionView, uriAction.Uri);
            intent.SetFlags((ActivityFlags)GetIntentFlags(AppboyNavigatorIntentFlagPurpose.IntentFlagPurposeUriActionOpenWithActionView));
            context.StartActivity(intent);
        }
    }
}
