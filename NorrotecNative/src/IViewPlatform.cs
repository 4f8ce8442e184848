/*
 * Declares the platform side of the app: name and version strings, session and outdated
 * notifications, push, camera and notification permissions, image conversion, status-bar color and
 * keyboard resizing.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Norrotec.Native
{
    public interface IViewPlatform
    {
        string ShortName { get; }

        string VersionNumber { get; }

        string BuildNumber { get; }

        void OnUserRefreshed();

        void OnSessionStarted();

        void OnSessionEnded();

        /// <summary>
        /// Takes a reason string, as INorrotecApplication.Outdated does.
        /// </summary>
        void OnOutdated(string reason);

        void FacebookSignout();

        void UnRegisterForPushNotifications();

        void RegisterForPushNotifications();

        bool HasPushNotificationPermissions();

        void NotifyNotificationStatusListeners();

        /// <summary>
        /// Notifications have only a check, while the camera has both a request and a check; each
        /// returns a Xamarin.Essentials PermissionStatus.
        /// </summary>
        Task<PermissionStatus> CheckNotificationPermissionStatusAsync();

        Task<PermissionStatus> RequestCameraPermissionsAsync();

        Task<PermissionStatus> CheckCameraPermissionStatusAsync();

        byte[] GetImageAsJpeg(byte[] imageBytes);

        void SetStatusBarColor(Color backgroundColor);

        void ToggleViewResizeWithKeyboard(bool shouldResize);
    }
}
