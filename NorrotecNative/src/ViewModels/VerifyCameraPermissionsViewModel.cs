/*
 * Drives a camera-permission prompt shown before face verification. The caller passes in the
 * camera permission status it already has. From that status, the page decides whether its main
 * button asks for permission in the app or sends the user to the system settings. When the request
 * is granted, the user moves on to a face-verification page. A refusal, the decline button and the
 * back button each just pop this page.
 */
#region Usings
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.Verify;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.Native.Models.UI;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Point = Xamarin.Forms.Point;
using Action = System.Action;
#endregion

namespace Norrotec.Native.ViewModels
{
    public class VerifyCameraPermissionsViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// Captured once in the constructor and never updated in this class, so the button label
        /// and the branch taken by TurnOnPermissionsAsync both follow the status the caller passed
        /// in.
        /// </summary>
        private PermissionStatus _currentCameraPermissionStatus;
        public string Text_Title => API.Localize(I18NToken.VerifyCameraPermissions_Title, "Camera Permissions");
        public string Text_Body => API.Localize(I18NToken.VerifyCameraPermissions_Body, "To get instantly verified, Obvetix needs to access your camera.");
        public string Text_Button_TurnOn => API.Localize(I18NToken.VerifyCameraPermissions_Button_TurnOn, "Turn on");
        public string Text_Button_NotNow => API.Localize(I18NToken.VerifyCameraPermissions_Button_NotNow, "Not now");
        public string Text_Button_GoToSettings => API.Localize(I18NToken.VerifyCameraPermissions_Button_GoToSettings, "Go to Settings");

        private string _buttonText;
        public string ButtonText 
        { 
            get => _buttonText; 
            set => SetProperty(ref _buttonText, value);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The base title is an empty string.
        /// </summary>
        public VerifyCameraPermissionsViewModel(INavigation navigation, PermissionStatus currentCameraPermissionStatus) : base("VerifyCameraPermissionsViewModel", navigation, string.Empty)
        {
            _currentCameraPermissionStatus = currentCameraPermissionStatus;
            InitializeUI();
        }

        public void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                // && binds tighter than ||, so this reads as Unknown, or Denied on Android. For
                // example, Denied on iOS shows "Go to Settings", while Denied on Android shows
                // "Turn on", since Android can ask again.
                if (_currentCameraPermissionStatus == PermissionStatus.Unknown || Device.RuntimePlatform == "Android" && _currentCameraPermissionStatus == PermissionStatus.Denied)
                {
                    this.ButtonText = this.Text_Button_TurnOn;
                }
                else
                {
                    this.ButtonText = this.Text_Button_GoToSettings;
                }
            });
        }

        #endregion

        #region Commands

        Command _navigateBackCommand;
        public Command NavigateBackCommand  => _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBackAsync()));
        protected Task NavigateBackAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateBackAsync), async () =>
            {
                await Navigation.PopAsync();
            });
        }

        Command _turnOnPermissionsCommand;
        public Command TurnOnPermissionsCommand => _turnOnPermissionsCommand ?? (_turnOnPermissionsCommand = new Command(async () => await TurnOnPermissionsAsync()));
        protected Task TurnOnPermissionsAsync()
        {
            return ExecuteMethodAsync(nameof(TurnOnPermissionsAsync), async () =>
            {
                // This is the same condition as in InitializeUI, so the action always matches the
                // label the button shows.
                if (_currentCameraPermissionStatus == PermissionStatus.Unknown || 
                    (Device.RuntimePlatform == "Android" && _currentCameraPermissionStatus == PermissionStatus.Denied)
                    )
                {
                    var status = await API.ViewPlatform.RequestCameraPermissionsAsync();

                    // Any result other than Granted is treated as a refusal and pops this page
                    // through DenyPermissionsAsync.
                    if (status != PermissionStatus.Granted)
                    {
                        await DenyPermissionsAsync();
                    }
                    else
                    {
                        // Face verification starts with the no_smile kind and no verification IDs.
                        VerifyFaceRequestPage page = new VerifyFaceRequestPage(Norrotec.SDK.Models.VisionVerificationKind.no_smile, verificationIDs: null);
                        await Navigation.PushAsync(page);
                    }
                }
                else
                {
                    // Opens the system settings page for this app; this page stays on the
                    // navigation stack.
                    AppInfo.ShowSettingsUI();
                }
            });
        }

        Command _denyPermissionsCommand;
        public Command DenyPermissionsCommand => _denyPermissionsCommand ?? (_denyPermissionsCommand = new Command(async () => await DenyPermissionsAsync()));
        /// <summary>
        /// Behaves the same as NavigateBackAsync, popping one page; the separate command lets the
        /// decline button and the refusal path share it.
        /// </summary>
        protected Task DenyPermissionsAsync()
        {
            return ExecuteMethodAsync(nameof(DenyPermissionsAsync), async () =>
            {
                await Navigation.PopAsync();
            });
        }

        #endregion
    }
}
