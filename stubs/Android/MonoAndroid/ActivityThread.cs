// Stands in for Android's android.app.ActivityThread: the hook through which the device (the
// Stubs.Device program, which owns the one UI thread) creates the application and the activity and
// hands them back presses and activity results, calling the protected lifecycle methods the way
// Android does.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public static class ActivityThread
    {
        /// <summary>Intents the app asked Android to start (store page, browser, ...): there are no other apps here, so they are kept for the device to show.</summary>
        public static IList<Intent> StartedActivities { get; } = new List<Intent>();

        /// <summary>Makes the application the process's context, then runs its OnCreate.</summary>
        public static void CreateApplication(Application app)
        {
            Application.Context = app;
            app.OnCreate();
        }

        /// <summary>Attaches the activity to the application with its launch intent and runs OnCreate, OnStart and OnResume.</summary>
        public static void CreateActivity(Activity activity, Intent intent, Bundle bundle)
        {
            activity.Attach(Application.Context as Application, intent);
            activity.PerformCreate(bundle);
            activity.PerformStart();
            activity.PerformResume();
        }

        public static void BackPressed(Activity a)
        {
            a.OnBackPressed();
        }

        public static void ActivityResult(Activity a, int requestCode, Result result, Intent data)
        {
            a.PerformActivityResult(requestCode, result, data);
        }

        internal static void StartActivity(Intent intent)
        {
            StartedActivities.Add(intent);
        }
    }
}
