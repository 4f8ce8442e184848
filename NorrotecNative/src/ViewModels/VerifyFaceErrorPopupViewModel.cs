/*
 * Backs the popup shown after a selfie fails, choosing an icon and a hint from the error type
 * passed in. The constructor stores the error type and a retry callback, then InitializeUI maps
 * the type onto BodyText, TitleIcon and ShowTitleIcon. Try again closes the popup and runs the
 * callback. Need help replaces this popup with a trouble popup that is given the user's attempt
 * count.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Modals.Verify;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class VerifyFaceErrorPopupViewModel : BaseViewModel
    {
        #region Members

        /// <summary>
        /// Supplied by the opener; the submit view model passes its RetakeAsync. It may be null,
        /// and then Try again only closes the popup.
        /// </summary>
        Func<Task> _tryAgain;
        FaceVerifyErrorType _errorType;
        bool _showTitleIcon;
        string _titleIcon;
        string _bodyText;

        #endregion


        #region Ctors

        public VerifyFaceErrorPopupViewModel(INavigation navigation, 
                                             FaceVerifyErrorType errorType,
                                             Func<Task> tryAgain) : base(nameof(VerifyFaceErrorPopupViewModel), navigation, "Face Verification Error")
        {
            _errorType = errorType;
            _tryAgain = tryAgain;
            // Runs after _errorType is stored, because the switch reads it.
            InitializeUI();

        }

        #endregion

        #region Text Properties

        public string Text_NoFaceDetected
        {
            get { return API.Localize(I18NToken.Verified_Error_Popup_NoFace, "Remember to center your face and look directly at the camera."); }
        }

        public string Text_NeutralFace
        {
            get { return API.Localize(I18NToken.Verified_Error_Popup_NeutralFace, "Remember a neutral face expression for this one."); }
        }

        public string Text_SmilingFace
        {
            get { return API.Localize(I18NToken.Verified_Error_Popup_SmilingFace, "Remember to smile for this one."); }
        }

        public string Text_TryAgain
        {
            get { return API.Localize(I18NToken.Verified_Error_Popup_TryAgain, "Try again"); }
        }

        public string Text_NeedHelp
        {
            get { return API.Localize(I18NToken.Verified_Error_Popup_NeedHelp, "Need help?"); }
        }

        #endregion

        #region Public Properties

        public bool ShowTitleIcon
        {
            get { return _showTitleIcon; }
            set { SetProperty(ref _showTitleIcon, value); }
        }

        public string TitleIcon
        {
            get { return _titleIcon; }
            set { SetProperty(ref _titleIcon, value); }
        }

        public string BodyText
        {
            get { return _bodyText; }
            set { SetProperty(ref _bodyText, value); }
        }
        #endregion

        #region Methods

        protected void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                // The icon shows by default, and only Unknown turns it off. A value not listed
                // falls to default, which leaves BodyText and TitleIcon unset while the icon still
                // shows.
                ShowTitleIcon = true;
                switch (_errorType)
                {
                    case FaceVerifyErrorType.NeutralFace:
                        BodyText = Text_NeutralFace;
                        TitleIcon = @"resource://Norrotec.Native.SVG.verify.neutral_face_error.svg";
                        break;
                    case FaceVerifyErrorType.SmilingFace:
                        BodyText = Text_SmilingFace;
                        TitleIcon = @"resource://Norrotec.Native.SVG.verify.smile_face_error.svg";
                        break;
                    case FaceVerifyErrorType.Unknown:
                        ShowTitleIcon = false;
                        BodyText = Text_NoFaceDetected;
                        break;
                    default:
                        break;
                }
            });
        }
        #endregion

        #region Commands

        Command _tryAgainCommand;
        public Command TryAgainCommand
        {
            get { return _tryAgainCommand ?? (_tryAgainCommand = new Command(async () => await TryAgain())); }
        }

        protected async Task TryAgain()
        {
            await ExecuteMethodAsync(nameof(TryAgain), async () =>
            {
                await PopupNavigation.Instance.PopAsync(true);
                // The popup is closed first, so the retry starts with this popup off the stack.
                // With RetakeAsync as the callback, this reopens the front camera. The returned
                // Task is not awaited here.
                _tryAgain?.Invoke();
            });
        }

        Command _needHelpCommand;
        public Command NeedHelpCommand
        {
            get { return _needHelpCommand ?? (_needHelpCommand = new Command(async () => await NeedHelp())); }
        }

        protected async Task NeedHelp()
        {
            await ExecuteMethodAsync(nameof(NeedHelp), async () =>
            {
                // The attempt count is taken from the current user, falling back to 0 when there
                // is no user or no value.
                var trouble = new VerifyFaceTroublePopup(true, API.Application.CurrentUser?.verification_attempts ?? 0);
                Navigation.PopToRootAsync();
                // Closes this error popup and then pushes the trouble popup in its place, while
                // the page stack is sent back toward its root.
                await PopupNavigation.Instance.PopAsync(true);
                await PopupNavigation.Instance.PushAsync(trouble, true);
            });
        }

        #endregion
    }
}
