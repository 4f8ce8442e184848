/*
 * Backs the page that asks for one selfie, neutral or smiling, and passes the collected
 * verification IDs on to the capture page. The kind picks the instruction text once, in the
 * constructor. Next pushes a submit page that carries the same kind and the same ID list, which
 * grows as each photo is accepted. Back does not leave directly; it raises a confirmation popup
 * first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Modals.Verify;
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.Verify;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class VerifyFaceRequestViewModel : BaseViewModel
    {
        #region Members

        /// <summary>
        /// The same list instance is handed to the submit page, which adds each accepted ID to it.
        /// It is never null once the constructor has run.
        /// </summary>
        List<Guid> _verificationIDs;

        #endregion

        #region Ctors

        public VerifyFaceRequestViewModel(INavigation navigation, VisionVerificationKind faceKind, List<Guid> verificationIDs = null) : base(nameof(VerifyFaceRequestViewModel), navigation, string.Empty)
        {
            FaceKind = faceKind;
            _verificationIDs = verificationIDs;

            // A null or omitted list is replaced with an empty one, so the submit page can always
            // add to it.
            if (_verificationIDs == null)
            {
                _verificationIDs = new List<Guid>();
            }

            InitalizeUI();
        }

        #endregion

        #region Text Properties

        public string Text_Verify_Smile
        {
            get { return API.Localize(I18NToken.VerifyRequest_Instruction_Smile, "Great! Now, take a selfie with a smile."); }
        }

        public string Text_Verify_Neutral
        {
            get { return API.Localize(I18NToken.VerifyRequest_Instruction_Neutral, "First, take a selfie with a neutral face expression."); }
        }

        public string Text_Button_Next
        {
            get { return API.Localize(I18NToken.VerifyRequest_Button_Next, "Next"); }
        }

        public string Text_Disclaimer
        {
            get { return API.Localize(I18NToken.VerifyRequest_Disclaimer, "Obvetix will not store your photos on our servers."); }
        }

        #endregion

        #region Public Properties

        string _instuction;
        public string Instuction
        {
            get { return _instuction; }

            set { SetProperty(ref _instuction, value); }
        }

        VisionVerificationKind _faceKind;
        public VisionVerificationKind FaceKind
        {
            get { return _faceKind; }

            set { SetProperty(ref _faceKind, value); }
        }

        #endregion

        #region Methods

        public void InitalizeUI()
        {
            ExecuteMethod(nameof(InitalizeUI), () =>
            {
                // Only smile gets the smile text; no_smile and any other kind get the neutral
                // text.
                if (FaceKind == VisionVerificationKind.smile)
                {
                    Instuction = Text_Verify_Smile;
                }
                else
                {
                    Instuction = Text_Verify_Neutral;
                }
            });
        }

        #endregion

        #region Commands

        Command _navigateBackCommand;
        public Command NavigateBackCommand
        {
            get { return _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBack())); }
        }

        protected async Task NavigateBack()
        {
            await ExecuteMethodAsync(nameof(NavigateBack), async () =>
            {
                // Instead of popping, shows the confirm popup, whose commands decide between
                // staying and going back to the root.
                var confirm = new ConfirmPopup();
                await PopupNavigation.Instance.PushAsync(confirm, true);
            });
        }

        Command _navigateNextCommand;
        public Command NavigateNextCommand
        {
            get { return _navigateNextCommand ?? (_navigateNextCommand = new Command(async () => await NavigateNext())); }
        }
        protected async Task NavigateNext()
        {
            await ExecuteMethodAsync(nameof(NavigateNext), async () =>
            {
                // The kind and list are passed on unchanged; the submit page takes the photo
                // itself when it appears.
                var page = new VerifyFaceSubmitPage(FaceKind, _verificationIDs);
                await Navigation.PushAsync(page);
            });
        }

        #endregion
    }
}
