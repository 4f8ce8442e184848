/*
 * Drives a popup offered after face verification runs into trouble. Its constructor chooses which
 * buttons and labels the popup shows, and it exposes three commands that leave the popup. Close
 * just dismisses it. Try-classic builds a login URL, records an analytics event and opens the URL
 * in a web page. Contact-support opens the configured feedback URL in a menu web page. Both
 * navigating commands push the new page on the regular Navigation stack before popping the popup
 * from PopupNavigation, so the popup closes over the page it led to.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.CS;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class VerifyFaceTroublePopupViewModel : BaseViewModel
    {
        #region Fields
        bool _showTryClassicVerificationButton;
        string _closeButtonText;

        Command _closePopupCommand;
        Command _tryClassicVerifyCommand;
        Command _contactSupportCommand;
        #endregion

        #region Constructors
        /// <summary>
        /// Offers the classic route only while instant verification was the trouble and fewer than
        /// two classic attempts have failed. Example: true with 1 failure shows the button and
        /// labels close with the Close text. True with 2 failures, or false with any count, hides
        /// the button and uses the later text.
        /// </summary>
        public VerifyFaceTroublePopupViewModel(INavigation navigation, bool troubleWithInstantVerification, int classicVerifyFailures) : base("VerifyFaceTroublePopupViewModel", navigation, "Face Verification Trouble")
        {
            if (classicVerifyFailures >= 2 || !troubleWithInstantVerification)
            {
                // The label is read once here, so it keeps the wording localized at construction
                // time even if the localized text changes later.
                CloseButtonText = Text_LaterButton;
                ShowTryClassicVerificationButton = false;
            }
            else
            {
                CloseButtonText = Text_CloseButton;
                ShowTryClassicVerificationButton = true;
            }
        }
        #endregion

        #region Properties
        public string Text_Title => API.Localize(I18NToken.Verified_Trouble_Popup_Title, "Having trouble?");
        public string Text_Body => API.Localize(I18NToken.Verified_Trouble_Popup_Body, "Something not quite right? Here's what you can do:");
        public string Text_TryClassicButton => API.Localize(I18NToken.Verified_Trouble_Popup_TryClassicButton, "Try Classic Verify");
        public string Text_ContactSupportButton => API.Localize(I18NToken.Verified_Trouble_Popup_ContactSupport, "Contact Support");
        public string Text_CloseButton => API.Localize(I18NToken.Verified_Trouble_Popup_Close, "Close");
        public string Text_LaterButton => API.Localize(I18NToken.Verified_Trouble_Popup_Later, "I'll do this later.");
        public string SupportLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_Support, "Support");

        public bool ShowTryClassicVerificationButton
        {
            get => _showTryClassicVerificationButton;
            set => SetProperty(ref _showTryClassicVerificationButton, value);
        }

        public string CloseButtonText
        {
            get => _closeButtonText;
            set => SetProperty(ref _closeButtonText, value);
        }
        #endregion

        #region Methods

        protected void TrackVerifyPromptLinkClicked()
        {
            ExecuteMethod(nameof(TrackVerifyPromptLinkClicked), () =>
            {
                API.Analytics.TrackEvent("verification", "link", "verify prompt");
            });
        }
        #endregion

        #region Commands
        /// <summary>
        /// Created on first read and reused afterwards, so bindings always see the same Command
        /// instance; the two commands below follow the same pattern.
        /// </summary>
        public Command ClosePopupCommand => _closePopupCommand ?? (_closePopupCommand = new Command(async () => await ClosePopup()));
        protected Task ClosePopup()
        {
            return ExecuteMethodAsync(nameof(ClosePopup), async () =>
            {
                await PopupNavigation.Instance.PopAsync();
            });
        }

        public Command TryClassicVerifyCommand => _tryClassicVerifyCommand ?? (_tryClassicVerifyCommand = new Command(async () => await TryClassicVerify()));
        protected Task TryClassicVerify()
        {
            return ExecuteMethodAsync(nameof(TryClassicVerify), async () =>
            {
                // If URL generation throws, no event is tracked and the popup stays open, since
                // the later steps never run.
                string url = await GenerateMobileLoginUrl(string.Empty);
                TrackVerifyPromptLinkClicked();
                var page = new WebViewPage(url);
                await Navigation.PushAsync(page);
                await PopupNavigation.Instance.PopAsync();
            });
        }

        public Command ContactSupportCommand => _contactSupportCommand ?? (_contactSupportCommand = new Command(async () => await ContactSupport()));

        protected Task ContactSupport()
        {
            return ExecuteMethodAsync(nameof(ContactSupport), async () =>
            {
                MenuHead head = new MenuHead()
                {
                    PageTitle = SupportLabel,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.arrow
                };
                // The push is started but not awaited, so popping the popup begins without waiting
                // for the support page to finish appearing.
                _ = Navigation.PushAsync(new MenuWebPage(head, API.Application.AppConfig.feedback_url, "Support"));
                await PopupNavigation.Instance.PopAsync();
            });
            
        }
        #endregion
    }
}
