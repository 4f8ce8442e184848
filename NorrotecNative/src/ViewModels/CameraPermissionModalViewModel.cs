/*
 * Drives a camera-permission modal. On construction it checks the camera permission. If granted,
 * it closes the modal and notifies the ICameraPermission owner; otherwise it fills the labels and
 * action button for either a first request or a previously denied state. CurrentPermissionStatus,
 * set by CheckPermissions, is what PermissionActionButtonTapped reads to choose between requesting
 * permission and opening the app's settings. Label texts are passed through
 * TextProcessor.ParseMarkDown at size 16.
 */
using System;
using Norrotec.Native.Core;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
namespace Norrotec.Native.ViewModels
{
    public class CameraPermissionModalViewModel : BaseViewModel
    {
        string _permissionActionButtonText;
        FormattedString _formattedPermissionFirstLabel;
        FormattedString _formattedPermissionSecondLabel;
        PermissionStatus _currentPermissionStatus;

        /// <summary>
        /// CameraPermission is assigned before CheckPermissions starts, because both the granted
        /// branch and the first-time UI read it.
        /// </summary>
        public CameraPermissionModalViewModel(INavigation navigation, ICameraPermission cameraPermissionViewModel) : base("CameraPermissionModalViewModel", navigation, "Device Permission")
        {
            CameraPermission = cameraPermissionViewModel;
            CheckPermissions();
        }

        public string CameraPermissions => API.Localize(I18NToken.CameraPermissions, "Camera permissions");

        public string CameraPermissions_ClickOK => API.Localize(I18NToken.CameraPermissions_ClickOK, "Please click **OK** on the next screen to allow access.");

        public string CameraPermissions_NotNow => API.Localize(I18NToken.CameraPermissions_NotNow, "Not now");

        public string CameraPermissions_TurnOn => API.Localize(I18NToken.CameraPermissions_TurnOn, "Turn on");

        public string CameraPermissions_PreviouslyNotAllowed => API.Localize(I18NToken.CameraPermissions_PreviouslyNotAllowed, "You previously did not allow Obvetix to access your camera permissions. In order to particiapte in photo questions, our app needs to access your camera.");

        public string CameraPermissions_PleaseEnable => API.Localize(I18NToken.CameraPermissions_PleaseEnable, "Please enable camera permission form your phone's settings to continue.");

        public string CameraPermissions_Settings => API.Localize(I18NToken.CameraPermissions_Settings, "Settings");

        /// <summary>
        /// Owner of the modal. It supplies CameraReason for the first-time text and receives
        /// AccessGranted once the permission is granted.
        /// </summary>
        public ICameraPermission CameraPermission { get; set; }

        public string PermissionActionButtonText
        {
            get => _permissionActionButtonText;
            set => SetProperty(ref _permissionActionButtonText, value);
        }

        public FormattedString FormattedPermissionFirstLabel
        {
            get => _formattedPermissionFirstLabel;
            set => SetProperty(ref _formattedPermissionFirstLabel, value);
        }

        public FormattedString FormattedPermissionSecondLabel
        {
            get => _formattedPermissionSecondLabel;
            set => SetProperty(ref _formattedPermissionSecondLabel, value);
        }

        /// <summary>
        /// Last status returned by CheckStatusAsync. Denied makes the action button open settings;
        /// any other value makes it request permission.
        /// </summary>
        public PermissionStatus CurrentPermissionStatus
        {
            get => _currentPermissionStatus;
            set => SetProperty(ref _currentPermissionStatus, value);
        }
        Command _closeCommand;
        public Command CloseCommand => _closeCommand ??
    (_closeCommand = new Command(async () => await CloseCameraPermissionModal()));

        /// <summary>
        /// Pops the top modal page. Used both by CloseCommand and by CheckPermissions when the
        /// permission is already granted.
        /// </summary>
        public Task CloseCameraPermissionModal()
        {
            return ExecuteMethodAsync(nameof(CloseCameraPermissionModal), async () =>
            {
                await Navigation.PopModalAsync();
            });
        }

        Command _permissionActionButtonCommand;
        public Command PermissionActionButtonCommand => _permissionActionButtonCommand ??
    (_permissionActionButtonCommand = new Command(async () => await PermissionActionButtonTapped()));

        /// <summary>
        /// When the last check was Denied, the button opens the app's settings page and skips
        /// requesting. Otherwise it requests the permission and rechecks, so the outcome updates
        /// the UI. For example, tapping Turn on and allowing access leads the recheck to Granted,
        /// which pops the modal and calls AccessGranted.
        /// </summary>
        public Task PermissionActionButtonTapped()
        {
            return ExecuteMethodAsync(nameof(PermissionActionButtonTapped), async () =>
            {

                if (CurrentPermissionStatus == PermissionStatus.Denied)
                {
                    AppInfo.ShowSettingsUI();
                }
                else
                {
                    await Permissions.RequestAsync<Permissions.Camera>();
                    await CheckPermissions();
                }
            });
        }

        /// <summary>
        /// On Granted, the modal is popped before AccessGranted runs. Denied shows the
        /// previously-denied texts. Every other status falls to the first-time texts.
        /// </summary>
        protected Task CheckPermissions()
        {
            return ExecuteMethodAsync(nameof(CheckPermissions), async () =>
            {
                var result = await Permissions.CheckStatusAsync<Permissions.Camera>();
                CurrentPermissionStatus = result;
                switch (CurrentPermissionStatus)
                {
                    case PermissionStatus.Denied:
                        {
                            ApplyPreviouslyDeniedUI();
                            break;
                        }
                    case PermissionStatus.Granted:
                        {
                            await CloseCameraPermissionModal();
                            CameraPermission.AccessGranted();
                            break;
                        }
                    default:
                        {
                            ApplyFirstTimeUI();
                            break;
                        }
                }
            });
        }

        /// <summary>
        /// Sets the button text to Settings, which matches the Denied branch in
        /// PermissionActionButtonTapped.
        /// </summary>
        void ApplyPreviouslyDeniedUI()
        {
            ExecuteMethod(nameof(ApplyPreviouslyDeniedUI), () =>
            {
                FormattedPermissionFirstLabel = TextProcessor.ParseMarkDown(16, CameraPermissions_PreviouslyNotAllowed);
                FormattedPermissionSecondLabel = TextProcessor.ParseMarkDown(16, CameraPermissions_PleaseEnable);
                PermissionActionButtonText = CameraPermissions_Settings;
            });
        }

        /// <summary>
        /// Uses the owner's CameraReason as the first label, so the explanation comes from whoever
        /// opened the modal.
        /// </summary>
        void ApplyFirstTimeUI()
        {
            ExecuteMethod(nameof(ApplyFirstTimeUI), () =>
            {
                FormattedPermissionFirstLabel = TextProcessor.ParseMarkDown(16, CameraPermission.CameraReason);
                FormattedPermissionSecondLabel = TextProcessor.ParseMarkDown(16, CameraPermissions_ClickOK);
                PermissionActionButtonText = CameraPermissions_TurnOn;
            });
        }
    }
}
