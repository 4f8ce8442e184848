/*
 * Starts the app's third-party SDKs when Android creates the Application object. After the base
 * OnCreate runs and AppAssumptions is loaded from preferences, it builds a Braze configuration and
 * installs the in-app navigator, the activity lifecycle listener and the in-app message
 * subscription. It then configures Appboy and finally initializes, subscribes and starts AppsFlyer
 * with a conversion delegate and a deep-link listener. All of this runs inside one
 * CoreUtility.ExecuteMethod call, labelled with the method name.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Droid.Core;
using System;
using Android.App;
using Android.Runtime;

namespace Norrotec.Native.Droid
{
    //You can specify additional application information in this attribute
    [global::Android.App.ApplicationAttribute(Debuggable = false)]
    public class AndroidApplication : Application
    {
        public AndroidApplication()
        {
        }

        /// <summary>
        /// Handle-and-ownership constructor that Xamarin.Android calls when it wraps an existing
        /// Java instance.
        /// </summary>
        public AndroidApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            CoreUtility.ExecuteMethod("AndroidApplication.OnCreate", () =>
            {
                base.OnCreate();

                // Runs before any AppAssumptions value is read for the Braze and AppsFlyer
                // settings below.
                AppAssumptions.SetFromPreferences();

                Com.Braze.Configuration.BrazeConfig.Builder builder = new Com.Braze.Configuration.BrazeConfig.Builder()
                    .SetApiKey(AppAssumptions.BRAZE_ANDROID_API_KEY)
                    .SetHandlePushDeepLinksAutomatically(true)
                    .SetCustomEndpoint(AppAssumptions.BRAZE_CUSTOM_ENDPOINT)
                    .SetIsFirebaseCloudMessagingRegistrationEnabled(true)
                    .SetTriggerActionMinimumTimeIntervalSeconds(AppAssumptions.BRAZE_IN_APP_MESSAGE_TRIGGER_INTERVAL_SECONDS)
                    .SetFirebaseCloudMessagingSenderIdKey(AppAssumptions.FIREBASE_MESSAGING_SENDER_ID);
                Com.Braze.Configuration.BrazeConfig configuration = builder.Build();

                Com.Appboy.UI.AppboyNavigator.SetAppboyNavigator(new BrazeNavigator());
                RegisterActivityLifecycleCallbacks(new Com.Braze.BrazeActivityLifecycleCallbackListener(true, true));
                Com.Braze.UI.Inappmessage.BrazeInAppMessageManager.Instance.EnsureSubscribedToInAppMessageEvents(this);

                // Configure receives the configuration built above, after the navigator and
                // listeners are already in place.
                Com.Appboy.Appboy.Configure(this, configuration);
                Com.Appsflyer.AppsFlyerLib.Instance.Init(
                    AppAssumptions.APPSFLYER_KEY,
                    new AppsFlyerConversionDelegate(this),
                    this);
                Com.Appsflyer.AppsFlyerLib.Instance.SubscribeForDeepLink(new AppsFlyerDeepLinkListener());
                Com.Appsflyer.AppsFlyerLib.Instance.SetAppInviteOneLink(AppAssumptions.APPSFLYER_ONELINK_TEMPLATE_ID);
                // Start comes last, after Init and the deep-link subscription have been set on the
                // same AppsFlyerLib instance.
                Com.Appsflyer.AppsFlyerLib.Instance.Start(this);
            });
        }
    }
}
