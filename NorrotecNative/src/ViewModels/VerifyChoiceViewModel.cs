/*
 * Drives the screen where a user picks one of three verification routes and then continues into
 * it. The three select commands each set one route flag true, clear the other two and set
 * IsChoiceSelected, so at most one route flag is true after any of them runs.
 * ContinueToSelectedVerificationAsync reads those flags in a fixed order and pushes the matching
 * page: a camera-permission or selfie page, a web page built from a generated login URL, or a
 * captcha page. The constructor fills the six card texts once, and the web page is handed
 * CloseAfterManualVerificationCompleteAsync to call when the manual flow ends.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.Verify;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Norrotec.Native.ViewModels
{
    public class VerifyChoiceViewModel : BaseViewModel
    {
        #region Ctors

        /// <summary>
        /// Passes the class name, the navigation and an Analytics value to the base, then fills the
        /// card texts. The card properties hold copies of the localized strings taken at this
        /// point, while the Text_ getters localize again on every read.
        /// </summary>
        public VerifyChoiceViewModel(INavigation navigation) : base(nameof(VerifyChoiceViewModel), navigation, Analytics.Choose_Verification_Method)
        {
            InitializeUI();
        }

        #endregion

        #region Text Properties

        /// <summary>
        /// Each Text_ getter asks API.Localize for its token on every read, passing the English
        /// string as the fallback argument.
        /// </summary>
        public string Text_Title
        {
            get { return API.Localize(I18NToken.VerifyChoice_Title, "Pick a way to verify"); }
        }

        public string Text_Subtitle
        {
            get { return API.Localize(I18NToken.VerifyChoice_Subtitle, "Get verified to unlock more questions and redeem points for gift cards."); }
        }

        public string Text_Instant_Title
        {
            get { return API.Localize(I18NToken.VerifyChoice_Intstant_Title, "Instant Verify"); }
        }

        public string Text_Instant_Subtitle
        {
            get { return API.Localize(I18NToken.VerifyChoice_Instant_Subtitle, "Get verified in 60 seconds! Take a few selfies to prove you're not a robot."); }
        }

        public string Text_Disclaimer
        {
            get { return API.Localize(I18NToken.VerifyChoice_Instant_Disclaimer, "Obvetix will not store your photos on our servers."); }
        }

        public string Text_Classic_Title
        {
            get { return API.Localize(I18NToken.VerifyChoice_Classic_Title, "Classic Verify"); }
        }

        public string Text_Classic_Subtitle
        {
            get { return API.Localize(I18NToken.VerifyChoice_Classic_Subtitle, "Manually fill out our verification form. This process takes longer (2-3 days)."); }
        }

        public string Text_Captcha_Title
        {
            get { return API.Localize(I18NToken.VerifyChoice_Captcha_Title, "Captcha Verify"); }
        }

        public string Text_Captcha_Subtitle
        {
            get { return API.Localize(I18NToken.VerifyChoice_Captcha_Subtitle, "Select and identify images to verify you are not a robot."); }
        }

        public string Text_Photo_Title
        {
            get { return API.Localize(I18NToken.VerifyChoice_Photo_Title, "Photo Verify"); }
        }

        public string Text_Photo_Subtitle
        {
            get { return API.Localize(I18NToken.VerifyChoice_Photo_Subtitle, "Get verified in 60 seconds! Take a few selfies to prove you're not a robot."); }
        }

        public string Text_Button_Continue
        {
            get { return API.Localize(I18NToken.VerifyChoice_Button_Continue, "Continue"); }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Which card is chosen is held in three flags. The select commands keep them mutually
        /// exclusive, and ContinueToSelectedVerificationAsync reads them to pick the next page.
        /// </summary>
        bool _isAzureVisionSelected;
        public bool IsAzureVisionSelected
        {
            get { return _isAzureVisionSelected; }

            set { SetProperty(ref _isAzureVisionSelected, value); }
        }

        bool _isTrulioSelected;
        public bool IsTrulioSelected
        {
            get { return _isTrulioSelected; }

            set { SetProperty(ref _isTrulioSelected, value); }
        }

        bool _isReCaptchaSelected;
        public bool IsReCaptchaSelected
        {
            get { return _isReCaptchaSelected; }

            set { SetProperty(ref _isReCaptchaSelected, value); }
        }

        /// <summary>
        /// Set true by every select command and never cleared in this class, so once a card has
        /// been tapped it stays true for the life of the view model.
        /// </summary>
        bool _isChoiceSelected;
        public bool IsChoiceSelected
        {
            get { return _isChoiceSelected; }

            set { SetProperty(ref _isChoiceSelected, value); }
        }

        /// <summary>
        /// Card texts are copied in by InitializeUI rather than bound to the Text_ getters. The
        /// AzureVision card pairs the Photo title with the Instant subtitle.
        /// </summary>
        string _azureVisionCardTitle;
        public string AzureVisionCardTitle
        {
            get { return _azureVisionCardTitle; }

            set { SetProperty(ref _azureVisionCardTitle, value); }
        }

        string _azureVisionCardSubTitle;
        public string AzureVisionCardSubTitle
        {
            get { return _azureVisionCardSubTitle; }

            set { SetProperty(ref _azureVisionCardSubTitle, value); }
        }

        string _trulioCardTitle;
        public string TrulioCardTitle
        {
            get { return _trulioCardTitle; }

            set { SetProperty(ref _trulioCardTitle, value); }
        }

        string _trulioCardSubTitle;
        public string TrulioCardSubTitle
        {
            get { return _trulioCardSubTitle; }

            set { SetProperty(ref _trulioCardSubTitle, value); }
        }

        string _reCaptchaCardTitle;
        public string ReCaptchaCardTitle
        {
            get { return _reCaptchaCardTitle; }

            set { SetProperty(ref _reCaptchaCardTitle, value); }
        }

        string _reCaptchaCardSubTitle;
        public string ReCaptchaCardSubTitle
        {
            get { return _reCaptchaCardSubTitle; }

            set { SetProperty(ref _reCaptchaCardSubTitle, value); }
        }


        #endregion

        #region Commands

        Command _navigateBackCommand;
        public Command NavigateBackCommand
        {
            // The command is built on first read and reused afterwards, so every read of the
            // property returns the same instance.
            get { return _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBackAsync())); }
        }

        protected async Task NavigateBackAsync()
        {
            await ExecuteMethodAsync(nameof(NavigateBackAsync), async () =>
            {
                // Pops only this page, returning to whichever page pushed the choice screen.
                await Navigation.PopAsync();
            });
        }

        Command _azureVisionSelectedCommand;
        public Command AzureVisionSelectedCommand
        {
            get { return _azureVisionSelectedCommand ?? (_azureVisionSelectedCommand = new Command(OnAzureVisionSelected)); }
        }

        protected void OnAzureVisionSelected()
        {
            ExecuteMethod(nameof(OnAzureVisionSelected), () =>
            {
                IsAzureVisionSelected = true;
                IsTrulioSelected = false;
                IsReCaptchaSelected = false;
                IsChoiceSelected = true;
            });
        }

        Command _trulioSelectedCommand;
        public Command TrulioSelectedCommand
        {
            get { return _trulioSelectedCommand ?? (_trulioSelectedCommand = new Command(OnTrulioSelected)); }
        }

        protected void OnTrulioSelected()
        {
            ExecuteMethod(nameof(OnTrulioSelected), () =>
            {
                IsTrulioSelected = true;
                IsAzureVisionSelected = false;
                IsReCaptchaSelected = false;
                IsChoiceSelected = true;
            });
        }

        Command _reCaptchaSelectedCommand;
        public Command ReCaptchaSelectedCommand
        {
            get { return _reCaptchaSelectedCommand ?? (_reCaptchaSelectedCommand = new Command(OnReCaptchaSelected)); }
        }

        protected void OnReCaptchaSelected()
        {
            ExecuteMethod(nameof(OnReCaptchaSelected), () =>
            {
                // The assignments come in a different order from the other two handlers, but the
                // end state is the same: one route flag true.
                IsTrulioSelected = false;
                IsAzureVisionSelected = false;
                IsReCaptchaSelected = true;
                IsChoiceSelected = true;
            });
        }

        Command _continueToSelectedVerificationCommand;
        public Command ContinueToSelectedVerificationCommand
        {
            get { return _continueToSelectedVerificationCommand ?? (_continueToSelectedVerificationCommand = new Command(async () => await ContinueToSelectedVerificationAsync())); }
        }

        protected async Task ContinueToSelectedVerificationAsync()
        {
            await ExecuteMethodAsync(nameof(ContinueToSelectedVerificationAsync), async () =>
            {
                // The flags are tested in this order. If none is set, nothing is pushed and the
                // command simply ends.
                if (IsAzureVisionSelected)
                {
                    // Checks, without prompting, whether camera access is already granted. Any
                    // status other than Granted sends the user to the permissions page, which
                    // receives that status.
                    PermissionStatus permissionStatus = await Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.Camera>();

                    if (permissionStatus != PermissionStatus.Granted)
                    {
                        var page = new VerifyCameraPermissionsPage(permissionStatus);
                        await Navigation.PushAsync(page);
                    }
                    else
                    {
                        // With camera access granted, the flow starts with the neutral (no_smile)
                        // selfie; the submit step later pushes the smile request.
                        var page = new VerifyFaceRequestPage(VisionVerificationKind.no_smile);
                        await Navigation.PushAsync(page);
                    }
                }
                else if(IsTrulioSelected)
                {
                    // GenerateMobileLoginUrl is given an empty string, and the URL it returns is
                    // what the web page is built with.
                    var url = await GenerateMobileLoginUrl(string.Empty);

                    // Tracked after the URL is built, so if building it throws, no event is
                    // recorded.
                    TrackVerifyPromptLinkClicked();

                    // The web page is handed the close callback below, which records the
                    // submission, reloads user and mission data and returns to the root.
                    var page = new WebViewPage(url, CloseAfterManualVerificationCompleteAsync);
                    await Navigation.PushAsync(page);
                }
                else if(IsReCaptchaSelected)
                {
                    var page = new ReCaptchaPage();
                    await Navigation.PushAsync(page);
                }
            });
        }

        #endregion

        #region Methods

        protected void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                AzureVisionCardTitle = Text_Photo_Title;
                AzureVisionCardSubTitle = Text_Instant_Subtitle;
                TrulioCardTitle = Text_Classic_Title;
                TrulioCardSubTitle = Text_Classic_Subtitle;
                ReCaptchaCardTitle = Text_Captcha_Title;
                ReCaptchaCardSubTitle = Text_Captcha_Subtitle;
            });
        }

        protected void TrackVerifyPromptLinkClicked()
        {
            ExecuteMethod(nameof(TrackVerifyPromptLinkClicked), () =>
            {
                // Records a verification/link event labelled "verify prompt".
                API.Analytics.TrackEvent("verification", "link", "verify prompt");
            });
        }

        /// <summary>
        /// Runs its steps in order: record the submission, reload the user, reload missions,
        /// broadcast "ManualVerificationCompleted", then pop to the root. The message is sent only
        /// after both reloads have finished.
        /// </summary>
        protected async Task CloseAfterManualVerificationCompleteAsync()
        {
            await ExecuteMethodAsync(nameof(CloseAfterManualVerificationCompleteAsync), async () =>
            {
                API.SegmentAnalytics.TrackVerificationSubmitted(VerificationKind.trulioo);

                await API.Application.RefreshUserAsync();
                // Passes false here, whereas the instant flow in the submit view model passes true
                // after completion.
                await API.Application.MissionProtocol.FetchAllMissionsAsync(false);
                MessagingCenter.Send(API.Application, "ManualVerificationCompleted");

                await Navigation.PopToRootAsync();
            });
        }
        #endregion
    }
}
