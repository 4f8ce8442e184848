/*
 * Shows a popup inviting the user to get verified, binding its localized texts and button command
 * to itself; pressing the button opens the verification choice page and then closes the popup.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Norrotec.Native.Pages.Verify;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals.Verify
{
    public partial class GetVerifiedPopup : Elements.PopupContentPage
    {
        Command _closePopupCommand;
        public GetVerifiedPopup() : base("GetVerifiedPopup")
        {
            InitializeComponent();
            // Binding to itself lets the XAML read the Text_ properties and ClosePopupCommand
            // straight from this page.
            BindingContext = this;
        }
        /// <summary>
        /// Each text falls back to the given English string when no localized value is available.
        /// </summary>
        public string Text_Title => API.Localize(I18NToken.Verified_Popup_Title, "Get verified");
        public string Text_Body => API.Localize(I18NToken.Verified_Popup_Description, "You're eligible to get verified. This will unlock more questions so you can earn more points.");
        public string Text_Button => API.Localize(I18NToken.Verified_Popup_Button_Text , "Let's go!");
        /// <summary>
        /// Built on first access and then reused, so every binding gets the same command instance.
        /// </summary>
        public Command ClosePopupCommand => _closePopupCommand ?? (_closePopupCommand = new Command(async () => await ClosePopupAsync()));

        protected Task ClosePopupAsync() => ExecuteMethodAsync(nameof(ClosePopupAsync), async () =>
        {
            var verifyChoicePage = new VerifyChoicePage();
            // The push is started but not awaited, so the popup is dismissed right after the page
            // is pushed.
            Navigation.PushAsync(verifyChoicePage);
            await PopupNavigation.Instance.PopAsync(true);
        }, null, false);
    }
}
