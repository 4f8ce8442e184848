// Stands in for Mono.Android's Android.App: Application, Activity and their manifest attributes.
// The lifecycle methods run when the device calls them through ActivityThread, as Android does.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    public class Application : ContextWrapper
    {
        readonly List<IActivityLifecycleCallbacks> _lifecycleCallbacks = new List<IActivityLifecycleCallbacks>();
        PackageManager _package;
        AssetManager _assetManager;
        InputMethodManager _inputMethodManager;

        public Application()
        {
        }

        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>The running application's context (set when the device creates the application).</summary>
        public static Android.Content.Context Context { get; internal set; }

        internal PackageManager Package => _package ?? (_package = new PackageManager(GetType().Assembly));

        internal AssetManager AssetManager => _assetManager ?? (_assetManager = new AssetManager(GetType().Assembly));

        internal InputMethodManager InputMethodManager => _inputMethodManager ?? (_inputMethodManager = new InputMethodManager());

        public virtual void OnCreate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            _lifecycleCallbacks.Add(callback);
        }

        internal void DispatchActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            foreach (var callback in _lifecycleCallbacks.ToArray())
                callback.OnActivityCreated(activity, savedInstanceState);
        }

        internal void DispatchActivityStarted(Activity activity)
        {
            foreach (var callback in _lifecycleCallbacks.ToArray())
                callback.OnActivityStarted(activity);
        }

        internal void DispatchActivityResumed(Activity activity)
        {
            foreach (var callback in _lifecycleCallbacks.ToArray())
                callback.OnActivityResumed(activity);
        }

        /// <summary>
        /// Only created, started and resumed are dispatched by this stub; listeners never get the
        /// paused, stopped, destroyed or save-state calls Android makes.
        /// </summary>
        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityDestroyed(Activity activity);

            void OnActivityPaused(Activity activity);

            void OnActivityResumed(Activity activity);

            void OnActivitySaveInstanceState(Activity activity, Bundle outState);

            void OnActivityStarted(Activity activity);

            void OnActivityStopped(Activity activity);
        }
    }

    public class Activity : ContextWrapper
    {
        internal int ThemeResId { get; private set; }

        public Activity()
        {
            Window = new Window(this);
        }

        public Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            Window = new Window(this);
        }

        public Intent Intent { get; set; }

        public Window Window { get; }

        public Application Application { get; private set; }

        public IWindowManager WindowManager => Window.WindowManager;

        public View CurrentFocus => Window.CurrentFocus;

        public bool IsFinishing { get; private set; }

        internal void Attach(Application application, Intent intent)
        {
            Application = application;
            Intent = intent;
        }

        public void SetTheme(int resid)
        {
            // The theme id is only stored; no theme is applied to the window as on Android.
            ThemeResId = resid;
        }

        public void SetContentView(View view)
        {
            Window.SetContentView(view);
        }

        public View FindViewById(int id)
        {
            return Window.FindViewById(id);
        }

        public void Finish()
        {
            // Only sets the flag; unlike Android, no pause, stop or destroy step follows.
            IsFinishing = true;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            Application?.DispatchActivityCreated(this, savedInstanceState);
        }

        protected virtual void OnStart()
        {
            Application?.DispatchActivityStarted(this);
        }

        protected virtual void OnResume()
        {
            Application?.DispatchActivityResumed(this);
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        /// <summary>
        /// ActivityThread has no hook that calls this, unlike Android, which calls it once the user
        /// answers a permission request.
        /// </summary>
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        /// <summary>With nothing left to go back to, the activity finishes.</summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void PerformStart() => OnStart();

        internal void PerformResume() => OnResume();

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }

        public string Label { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }

        public string[] Categories { get; set; }

        public string DataScheme { get; set; }

        public string DataHost { get; set; }

        public string DataPathPrefix { get; set; }

        public bool AutoVerify { get; set; }
    }
}
