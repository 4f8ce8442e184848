/*
 * Gives shared code a single Android entry point for platform details and UI behaviour. The
 * constructor reads the app's version name and version code once from the package manager. The
 * permission and notification members read live system state through Xamarin.Essentials and
 * NotificationManagerCompat. The keyboard-resize toggle keeps state between calls: the soft input
 * mode saved when resizing is turned on is restored when it is turned off, and the layout
 * workaround applied on API 21 and later is torn down at that point. Session end signs the user
 * out of Facebook on the UI thread.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Facebook;
using Norrotec.Native;
using Norrotec.Native.APP;
using Norrotec.Native.Core;
using Norrotec.Native.Models;
using Norrotec.Native.Droid.Platform;
using Android.Content;
using Xamarin.Forms;
using AndroidX.Core.App;
using Plugin.CurrentActivity;
using Com.Appsflyer;
using Java.Lang;
using Debug = System.Diagnostics.Debug;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.App;
using Android.Views;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.AppEvents;
using System.Threading.Tasks;
using Java.Interop;

namespace Norrotec.Native.Droid.Core
{
    public class AndroidViewPlatform : BaseClass, IViewPlatform
    {
        private AndroidBug5497WorkaroundForXamarinAndroid _androidWorkaround;
        private SoftInput _defaultInputMode;


        public AndroidViewPlatform(Context context) : base("AndroidViewPlatform")
        {
            var packageInfo = context.PackageManager.GetPackageInfo(context.PackageName, Android.Content.PM.PackageInfoFlags.MetaData);
            // If package info is missing, placeholder values "0.0" and "0" are used so the version
            // properties are never null.
            if (packageInfo != null)
            {
                this.VersionNumber = packageInfo.VersionName;
                this.BuildNumber = packageInfo.VersionCode.ToString();
            }
            else
            {
                this.VersionNumber = "0.0";
                this.BuildNumber = "0";
            }
        }

        public string ShortName { get => "android"; } 
        
        public string VersionNumber { get; set; }

        public string BuildNumber { get; set; }


        #region Methods
        public void OnOutdated(string reason)
        {
            ExecuteMethod(nameof(OnOutdated), () =>
            {
            });
        }

        /// <summary>
        /// The Facebook LoginManager is driven on the UI thread, so the logout is posted there.
        /// </summary>
        public void FacebookSignout()
        {
            ExecuteBeginMethodOnUI(nameof(FacebookSignout), () =>
            {
                LoginManager.Instance.LogOut();
            });
        }

        public void OnSessionEnded()
        {
            ExecuteBeginMethodOnUI(nameof(OnSessionEnded), () =>
            {
                FacebookSignout();
            });
        }

        public void OnSessionStarted()
        {
            ExecuteMethod(nameof(OnSessionStarted), () =>
            {
            });
        }

        public void OnUserRefreshed()
        {
            ExecuteMethod(nameof(OnUserRefreshed), () =>
            {
            });
        }

        /// <summary>
        /// Returns an already completed task with only Granted or Denied, taken from the
        /// synchronous notification check. No runtime prompt is shown.
        /// </summary>
        public Task<Xamarin.Essentials.PermissionStatus> CheckNotificationPermissionStatusAsync()
        {
            return ExecuteFunction(nameof(CheckNotificationPermissionStatusAsync), () =>
            {
                return Task.FromResult(HasPushNotificationPermissions() ? Xamarin.Essentials.PermissionStatus.Granted : Xamarin.Essentials.PermissionStatus.Denied);
            });
        }

        public void NotifyNotificationStatusListeners()
        {
            ExecuteMethod(nameof(NotifyNotificationStatusListeners), () =>
            {
                if (HasPushNotificationPermissions())
                {
                    // Listeners subscribe by these message names with INorrotecApplication as the
                    // sender type.
                    MessagingCenter.Send<INorrotecApplication>(API.Application, "PushNotificationGranted");
                }
                else
                {
                    MessagingCenter.Send<INorrotecApplication>(API.Application, "PushNotificationDenied");
                }
            });
        }

        public bool HasPushNotificationPermissions()
        {
            return ExecuteFunction(nameof(HasPushNotificationPermissions), () =>
            {
                // This reports whether the user has notifications enabled for the whole app, taken
                // from the app context rather than the current activity.
                return NotificationManagerCompat.From(CrossCurrentActivity.Current.AppContext).AreNotificationsEnabled();
            });
        }

        public void UnRegisterForPushNotifications()
        {
            ExecuteMethod(nameof(UnRegisterForPushNotifications), () =>
            {
            });
        }

        public void RegisterForPushNotifications()
        {
            ExecuteMethod(nameof(RegisterForPushNotifications), () =>
            {
            });
        }

        public Task<Xamarin.Essentials.PermissionStatus> RequestCameraPermissionsAsync()
        {
            return ExecuteFunction(nameof(RequestCameraPermissionsAsync), () =>
            {
                // Uses the project's CameraStoragePermission type, so a single request covers
                // every permission that type declares.
                return Permissions.RequestAsync<CameraStoragePermission>();
            });
        }

        public Task<Xamarin.Essentials.PermissionStatus> CheckCameraPermissionStatusAsync()
        {
            return ExecuteFunction(nameof(CheckCameraPermissionStatusAsync), () =>
            {
                return Permissions.CheckStatusAsync<CameraStoragePermission>();
            });
        }

        public byte[] GetImageAsJpeg(byte[] imageBytes)
        {
            return ExecuteFunction(nameof(GetImageAsJpeg), () =>
            {
                return imageBytes;
            });
        }

        public void SetStatusBarColor(Xamarin.Forms.Color barColor)
        {
            ExecuteMethod(nameof(SetStatusBarColor), () =>
            {
                // Both steps are null-conditional, so nothing happens when no activity is current.
                Window window = Xamarin.Essentials.Platform.CurrentActivity?.Window;
                window?.SetStatusBarColor(barColor.ToAndroid());
            });
        }

        public void ToggleViewResizeWithKeyboard(bool shouldResize)
        {
            ExecuteMethod(nameof(ToggleViewResizeWithKeyboard), () =>
            {
                var activity = CrossCurrentActivity.Current.Activity;
                if (activity == null)
                {
                    return;
                }
                if (shouldResize)
                {
                    // The mode in force before switching is saved so that the "false" branch can
                    // put it back.
                    _defaultInputMode = activity.Window.Attributes.SoftInputMode;
                    activity.Window.SetSoftInputMode(SoftInput.AdjustResize);
                    // The layout workaround is applied only on API 21 and later. The returned
                    // instance is kept so that it can be deinitialized later.
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                    {
                        _androidWorkaround = AndroidBug5497WorkaroundForXamarinAndroid.Apply(activity);
                    }
                }
                else
                {
                    // StateUnspecified is also the field's default value. If resizing was never
                    // turned on, the window mode is left as it is.
                    if (_defaultInputMode != SoftInput.StateUnspecified)
                    {
                        activity.Window.SetSoftInputMode(_defaultInputMode);
                    }
                    _androidWorkaround?.Deinitialize();
                    // Clearing the reference means a later "false" call does nothing further to
                    // the workaround.
                    _androidWorkaround = null;
                }
            });
        }
        #endregion
    }
}
