/*
 * Android launcher activity that starts Firebase, the Facebook callback manager, plugins and
 * analytics, then builds MainApp from Android service implementations and hands it to
 * Xamarin.Forms. Deep links arrive as VIEW intents; a link with the custom scheme copies the
 * "DeepLinkValue" extra into the app API before the app is loaded. Permission results, activity
 * results and back presses are each wrapped in a CoreUtility helper that takes the method's name.
 * From there they go to Xamarin.Essentials, the static Facebook callback manager and the popup
 * plugin.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Firebase;
using Google.Ads.Identifier;
using Plugin.CurrentActivity;
using Plugin.GoogleAnalytics;
using Norrotec.Native.APP;
using Norrotec.Native.Core;
using Norrotec.Native.Droid.Core;
using Norrotec.Native.Models;
using FFImageLoading.Forms.Platform;
using Xamarin.Facebook;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Platform = Xamarin.Essentials.Platform;

namespace Norrotec.Native.Droid
{
    /// <summary>
    /// Handling ScreenSize and Orientation changes itself keeps the activity from being recreated.
    /// The https filter only matches paths under /fpii on the onelink host, and AutoVerify asks
    /// Android to verify it as an app link.
    /// </summary>
    [Activity(Label = "Obvetix", Icon = "@mipmap/icon", Theme = "@style/MainTheme.Splash", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    [IntentFilter(new[] { "android.intent.action.VIEW" }, Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" }, DataScheme = "obvetix")]
    [IntentFilter(new[] { "android.intent.action.VIEW" }, Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" }, DataScheme = "https", DataHost = "obvetix.onelink.me", DataPathPrefix = "/fpii", AutoVerify = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        // Static so other code can reach the Facebook callback manager; each OnCreate replaces it,
        // so it holds the manager of the latest activity instance.
        public static ICallbackManager CALLBACK_MANAGER;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Swaps the splash theme from the attribute for the main theme before base.OnCreate
            // builds the UI.
            SetTheme(Resource.Style.MainTheme);
            // Both layout resources must be set before base.OnCreate, which reads them.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            FirebaseApp.InitializeApp(this);
            CALLBACK_MANAGER = CallbackManagerFactory.Create();
            Window?.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            base.OnCreate(savedInstanceState);
            CrossCurrentActivity.Current.Init(Application);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            UserDialogs.Init(() => CrossCurrentActivity.Current.Activity);
            Rg.Plugins.Popup.Popup.Init(this);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            CachedImageRenderer.Init(null);

            // Initialize tracking
            InitializeTracking();

            // MainApp
            var app = new MainApp(new AndroidViewPlatform(this), new AppsFlyerAndroid(), new AndroidAppRating(), new AppleSignInServiceAndroid());

            // Handle deep link if exists
            if (Intent?.Data != null &&
                Intent.Data.Scheme == "obvetix" &&
                !string.IsNullOrWhiteSpace(Intent.Data.Host))
            {
                // Only a obvetix scheme link with a non-blank host is read; the value comes from
                // the "DeepLinkValue" extra, which may be null.
                var deepLinkResult = Intent.GetStringExtra("DeepLinkValue");
                // Stored before LoadApplication so the value is already on the API when the app
                // starts.
                app.API.Application.DeepLinkResult = new DeepLinkResult { DeepLinkValue = deepLinkResult };
            }

            // Load & run app
            LoadApplication(app);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Essentials gets the result first so its pending permission requests complete, then
            // base handling runs.
            CoreUtility.ExecuteMethod(nameof(MainActivity) + "." + nameof(OnRequestPermissionsResult), () =>
            {
                Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }, null);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Runs on the UI thread. Convert.ToInt32 passes the enum's underlying value to the
            // Facebook SDK, for example -1 for Result.Ok.
            CoreUtility.ExecuteBeginMethodOnUI(nameof(MainActivity) + "." + nameof(OnActivityResult), () =>
            {
                base.OnActivityResult(requestCode, resultCode, data);
                CALLBACK_MANAGER?.OnActivityResult(requestCode, Convert.ToInt32(resultCode), data);
            }, null);
        }

        public void InitializeTracking()
        {
            CoreUtility.ExecuteMethod(nameof(MainActivity) + "." + nameof(InitializeTracking), () =>
            {
                // Google Analytics
                Task.Run(() =>
                {
                    // This block runs inside Task.Run, off the UI thread, because the advertising
                    // ID lookup below blocks and must not run on the main thread.
                    var context = ApplicationContext;
                    // The installed package's version name is reported as the app version.
                    var versionName = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
                    GoogleAnalytics.Current.Config.AppId = AppAssumptions.GOOGLE_ANALYTICS_APPID;
                    GoogleAnalytics.Current.Config.AppName = "Obvetix";
                    GoogleAnalytics.Current.Config.AppVersion = versionName;
                    GoogleAnalytics.Current.Config.ReportUncaughtExceptions = true;
                    GoogleAnalytics.Current.Config.TrackingId = AppAssumptions.GOOGLE_ANALYTICS_TRACKINGID_PROD;
                    // The advertising ID serves as the anonymous client ID and must be set before
                    // InitTracker.
                    Plugin.GoogleAnalytics.AnalyticsEngine.Current.PlatformInfoProvider.AnonymousClientId = AdvertisingIdClient.GetAdvertisingIdInfo(this).Id;
                    GoogleAnalytics.Current.InitTracker();
                });
            }, null);
        }

        public override void OnBackPressed()
        {
            CoreUtility.ExecuteMethod(nameof(MainActivity) + "." + nameof(OnBackPressed), () =>
            {
                // Open popups get the back press first; base.OnBackPressed is passed as the
                // callback for when no popup handles it.
                Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
            }, null);
        }

        private string CHANNEL_ID = "norrotec_notification_channel";
    }
}
