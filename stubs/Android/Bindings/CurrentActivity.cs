// Stands in for the Plugin.CurrentActivity package (Android-only): follows the activity on screen
// through the application's activity lifecycle callbacks.
using Android.App;
using Android.Content;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }

        Context AppContext { get; }

        void Init(Application application);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }

    class CurrentActivityImplementation : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
    {
        Application _application;

        /// <summary>
        /// Holds the activity by a strong reference and is set only on create, start and resume;
        /// Plugin.CurrentActivity keeps it through a weak reference.
        /// </summary>
        public Activity Activity { get; set; }

        public Context AppContext => _application ?? Application.Context;

        public void Init(Application application)
        {
            if (_application == application)
                return;
            _application = application;
            application.RegisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            Activity = activity;
        }

        public void OnActivityResumed(Activity activity)
        {
            Activity = activity;
        }

        public void OnActivityStarted(Activity activity)
        {
            Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }
    }
}
