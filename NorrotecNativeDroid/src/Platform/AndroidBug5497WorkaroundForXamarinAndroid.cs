/*
 * Resizes an activity's content view to the visible window height so the soft keyboard does not
 * cover input fields. Apply builds an instance for the given or current activity. The private
 * constructor measures the soft-button bar and subscribes to global layout events on the first
 * child of the content frame. Each layout event recomputes the visible height; when it has changed
 * since the last pass, it sets the child's layout height and requests a new layout. Deinitialize
 * removes the subscription.
 */
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Norrotec.Native.Core;
using Plugin.CurrentActivity;
using System;
using static Android.Widget.FrameLayout;

namespace Norrotec.Native.Droid.Platform
{
    //Reference: https://stackoverflow.com/a/53038665/389060
    //Note: This may still be nessesary even though we've edited AndroidManifest.xml to use "adjustResize".
    //      Otherwise, we may have entry fields block by the keyboard like in iPhone X.
    public class AndroidBug5497WorkaroundForXamarinAndroid
    {
        private Activity _activity;
        private View _firstChild;
        /// <summary>
        /// Starts at 0, so the first layout pass with a nonzero visible height always triggers a
        /// resize.
        /// </summary>
        private int _usableHeightPrevious;
        private LayoutParams _frameLayoutParams;
        private int _softButtonsHeight;

        #region Apply

        /// <summary>
        /// Private, so instances come only from Apply; the bar height is measured before Initialize
        /// hooks the layout events.
        /// </summary>
        AndroidBug5497WorkaroundForXamarinAndroid(Activity activity, IWindowManager windowManager)
        {
            _softButtonsHeight = GetSoftButtonsBarHeight(windowManager);
            _activity = activity;
            Initialize();
        }

        void Initialize()
        {
            CoreUtility.ExecuteMethod("AndroidBug5497WorkaroundForXamarinAndroid.Initialize", () =>
            {
                FrameLayout content = (FrameLayout)_activity.FindViewById(Android.Resource.Id.Content);
                _firstChild = content.GetChildAt(0);
                _firstChild.ViewTreeObserver.GlobalLayout += ViewTreeObserver_GlobalLayout;
                // Cast to FrameLayout.LayoutParams, the type a FrameLayout parent gives its
                // children; this same object is edited on every resize.
                _frameLayoutParams = (LayoutParams)_firstChild.LayoutParameters;
            });
        }

        public void Deinitialize()
        {
            CoreUtility.ExecuteMethod("AndroidBug5497WorkaroundForXamarinAndroid.Deinitialize", () =>
            {
                FrameLayout content = (FrameLayout)_activity.FindViewById(Android.Resource.Id.Content);
                // Looks the child up again instead of reusing the field, then removes the same
                // handler that Initialize added.
                _firstChild = content.GetChildAt(0);
                _firstChild.ViewTreeObserver.GlobalLayout -= ViewTreeObserver_GlobalLayout;
            });
        }

        void ViewTreeObserver_GlobalLayout(object sender, EventArgs e)
        {
            CoreUtility.ExecuteMethod("AndroidBug5497WorkaroundForXamarinAndroid.ViewTreeObserver_GlobalLayout", () =>
            {
                ResizeContentIfNeeded();
            });
        }

        public static AndroidBug5497WorkaroundForXamarinAndroid Apply(Activity activity)
        {
            return CoreUtility.ExecuteFunction<AndroidBug5497WorkaroundForXamarinAndroid>("AndroidBug5497WorkaroundForXamarinAndroid.Apply", () =>
            {
                if (activity == null)
                {
                    // A null activity falls back to the activity that CrossCurrentActivity reports
                    // as current.
                    activity = CrossCurrentActivity.Current.Activity;
                }

                return new AndroidBug5497WorkaroundForXamarinAndroid(activity, activity.WindowManager);
            });
        }

        #endregion

        void ResizeContentIfNeeded()
        {
            CoreUtility.ExecuteMethod("AndroidBug5497WorkaroundForXamarinAndroid.ResizeContentIfNeeded", () =>
            {
                int usableHeightNow = ComputeUsableHeight();
                if (usableHeightNow != _usableHeightPrevious)
                {
                    int rootViewHeight = _firstChild.RootView.Height;
                    int keyboardHeight = rootViewHeight - _softButtonsHeight - usableHeightNow;
                    // Worked example: root 2000, soft buttons 100 and visible 1200 give a keyboard
                    // of 700 and a height of 2000 - 100 - 700 = 1200, which is the visible height
                    // itself.
                    int usableHeightSansKeyboard = rootViewHeight - _softButtonsHeight - keyboardHeight;

                    //Disregard the extra keyboard height
                    _frameLayoutParams.Height = usableHeightSansKeyboard;
                    _firstChild.RequestLayout();
                    // Recording the height makes later layout passes with the same visible height
                    // no-ops, so the RequestLayout above does not keep resizing.
                    _usableHeightPrevious = usableHeightNow;
                }
            });
        }

        int ComputeUsableHeight()
        {
            return CoreUtility.ExecuteFunction<int>("AndroidBug5497WorkaroundForXamarinAndroid.ComputeUsableHeight", () =>
            {
                Rect r = new Rect();
                _firstChild.GetWindowVisibleDisplayFrame(r);
                // Height of the visible window frame, which shrinks by the keyboard's height while
                // the keyboard is open.
                return (r.Bottom - r.Top);
            });
        }

        int GetSoftButtonsBarHeight(IWindowManager windowManager)
        {
            return CoreUtility.ExecuteFunction<int>("AndroidBug5497WorkaroundForXamarinAndroid.GetSoftButtonsBarHeight", () =>
            {
                // Only in newer Android versions 
                if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    Android.Util.DisplayMetrics metrics = new Android.Util.DisplayMetrics();
                    // GetMetrics reports the height available to apps and GetRealMetrics the full
                    // display height; the shared metrics object is read after each call because
                    // the second call overwrites it.
                    windowManager.DefaultDisplay.GetMetrics(metrics);
                    int usableHeight = metrics.HeightPixels;
                    windowManager.DefaultDisplay.GetRealMetrics(metrics);

                    int realHeight = metrics.HeightPixels;
                    if (realHeight > usableHeight)
                    {
                        // For example, 2160 real minus 2016 usable gives a 144-pixel button bar.
                        return realHeight - usableHeight;
                    }
                    else
                    {
                        return 0;
                    }
                }
                return 0;
            });
        }
    }
}
