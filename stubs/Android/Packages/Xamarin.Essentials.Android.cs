// Stands in for the Android-only part of Xamarin.Essentials (Xamarin.Essentials.Platform): Init
// follows the activity on screen through the application's lifecycle callbacks, and permission
// results are handed on as Android delivers them; AppInfo.ShowSettingsUI starts the app's details
// settings intent (kept for the device to show, as every started activity). The rest of
// Xamarin.Essentials is the stand-in in stubs/Packages.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        static readonly ActivityLifecycleContextListener LifecycleListener = new ActivityLifecycleContextListener();
        static Application _application;

        public static Activity CurrentActivity => LifecycleListener.Activity;

        public static void Init(Activity activity, Bundle bundle)
        {
            if (_application != activity.Application)
            {
                _application = activity.Application;
                _application.RegisterActivityLifecycleCallbacks(LifecycleListener);
            }
            LifecycleListener.Activity = activity;
            AppInfo.PlatformShowSettingsUI = ShowSettingsUI;
        }

        /// <summary>AppInfo.ShowSettingsUI on Android: the app's page in the system settings (Settings.ActionApplicationDetailsSettings).</summary>
        static void ShowSettingsUI()
        {
            var intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS", Android.Net.Uri.Parse("package:" + _application.PackageName));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.NoHistory);
            ((Context)CurrentActivity ?? _application).StartActivity(intent);
        }

        /// <summary>Completes pending permission requests; the stand-in Permissions answer at once, so none are pending.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        class ActivityLifecycleContextListener : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            public Activity Activity { get; set; }

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;

            public void OnActivityResumed(Activity activity) => Activity = activity;

            public void OnActivityDestroyed(Activity activity)
            {
            }

            public void OnActivityPaused(Activity activity)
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
}
