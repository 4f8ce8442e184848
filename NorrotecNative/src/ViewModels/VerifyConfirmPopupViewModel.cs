/*
 * Backs the confirmation popup shown when a user tries to leave the selfie verification flow. Both
 * commands close the popup through the Rg.Plugins.Popup service. Continue only closes it, leaving
 * the user on the page under it. Abort also sends the page stack back to its root.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class VerifyConfirmPopupViewModel : BaseViewModel
    {
        #region Ctors  

        /// <summary>
        /// Passes an empty Analytics value to the base.
        /// </summary>
        public VerifyConfirmPopupViewModel(INavigation navigation) : base(nameof(VerifyConfirmPopupViewModel), navigation, string.Empty)
        {
        }
        #endregion

        #region Text Properties

        public string Text_ConfirmHeaderTitle
        {
            get { return API.Localize(I18NToken.VerifyCameraPermissions_Confirm_Title, "Are you sure?"); }
        }

        public string Text_ConfirmHeaderMessage
        {
            get { return API.Localize(I18NToken.VerifyCameraPermissions_Confirm_Message, "You won't be able to complete Quick Verify for your account."); }
        }

        public string Text_Button_KeepGoing
        {
            get { return API.Localize(I18NToken.VerifyCameraPermissios_ConfirmPopup_Continue, "Continue verification"); }
        }

        public string Text_Button_GetVerifiedLater
        {
            get { return API.Localize(I18NToken.VerifyCameraPermissios_ConfirmPopup_Later, "I'll get verified later"); }
        }

        #endregion

        #region Commands

        Command _abortVerficationCommand;
        public Command AbortVerficationCommand
        {
            get { return _abortVerficationCommand ?? (_abortVerficationCommand = new Command(async () => await AbortVerfication())); }
        }

        /// <summary>
        /// Returns the user to the first page of the navigation stack and closes this popup,
        /// leaving the verification flow entirely.
        /// </summary>
        protected async Task AbortVerfication()
        {
            await ExecuteMethodAsync(nameof(AbortVerfication), async () =>
            {
                Navigation.PopToRootAsync();
                await PopupNavigation.Instance.PopAsync(true);
            });
        }

        Command _continueVerificationCommand;
        public Command ContinueVerificationCommand
        {
            get { return _continueVerificationCommand ?? (_continueVerificationCommand = new Command(async () => await ContinueVerification())); }
        }

        /// <summary>
        /// Closes only the popup. The selfie page under it stays as it was, so the user can carry
        /// on from there.
        /// </summary>
        protected async Task ContinueVerification()
        {
            await ExecuteMethodAsync(nameof(ContinueVerification), async () =>
            {
                await PopupNavigation.Instance.PopAsync(true);
            });
        }

        #endregion
    }
}
