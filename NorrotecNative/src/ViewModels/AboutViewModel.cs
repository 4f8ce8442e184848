/*
 * Builds the About menu: a header and four rows for the privacy policy, the terms of service, the
 * credits and the app version, all set up when the view model is constructed. The privacy and
 * terms rows push a web page whose URL comes from UIConfig. The credits row pushes a credits page.
 * The version row has no command and shows the version number, with the build number added for
 * tester accounts.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Xamarin.Forms;
using MenuItem = Norrotec.Native.Models.UI.MenuItem;

namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// Navigation, MenuHead and MenuItems come from MenuViewModel, and Initialize fills the last
    /// two.
    /// </summary>
    public class AboutViewModel : MenuViewModel
    {
        #region Fields

        /// <summary>
        /// Backing fields for the lazily built commands. Each stays null until its property is
        /// first read, then holds the single instance returned from then on.
        /// </summary>
        private Command _privacyPageCommand;
        private Command _termsPageCommand;
        private Command _openCreditsPageCommand;

        #endregion

        #region Constructor
        public AboutViewModel(INavigation navigation)
            : base(nameof(AboutViewModel), navigation, "About")
        {
            // Runs inside the constructor, so MenuHead and MenuItems are already set by the time
            // the constructor returns.
            Initialize();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each title calls API.Localize again on every read, passing a token and the English
        /// default. The menu rows copy the text once in Initialize, so they keep that copy.
        /// </summary>
        public string Text_AboutTitle => API.Localize(I18NToken.MenuPage_MenuSubhead_About, "About");
        public string Text_PrivacyPolicyTitle => API.Localize(I18NToken.MenuPage_PrivacyPolicy, "Privacy Policy");
        public string Text_TermsOfServiceTitle => API.Localize(I18NToken.MenuPage_TermsOfService, "Terms Of Service");
        public string Text_CreditsTitle => API.Localize(I18NToken.MenuPage_Credits, "Credits");
        /// <summary>
        /// Plain auto-properties without change notification. Initialize sets them before building
        /// the list, and the version row copies their values at that moment.
        /// </summary>
        public string VersionLabel { get; set; }
        public string VersionNumber { get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// The async lambda awaits NavigateToPrivacyPage, so the push runs inside that method's
        /// ExecuteMethodAsync wrapper.
        /// </summary>
        public Command PrivacyPageCommand => _privacyPageCommand ?? (_privacyPageCommand = new Command(async () => { await NavigateToPrivacyPage(); }));

        /// <summary>
        /// Load privacy webview
        /// </summary>
        private Task NavigateToPrivacyPage()
        {
            return ExecuteMethodAsync(nameof(NavigateToPrivacyPage), async () =>
            {
                var menuHead = new MenuHead()
                {
                    PageTitle = Text_PrivacyPolicyTitle,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.arrow,
                    AnalyticsScreenName = "Privacy Policy"
                };

                await Navigation.PushAsync(new MenuWebPage(menuHead, UIConfig.privacy_url, "Privacy Policy"));

            });
        }

        public Command TermsPageCommand => _termsPageCommand ?? (_termsPageCommand = new Command(async () => { await NavigateToTermsPage(); }));

        /// <summary>
        /// Load terms web view
        /// </summary>
        private Task NavigateToTermsPage()
        {
            // Same steps as the privacy flow, differing only in the title, the URL and the
            // analytics screen name.
            return ExecuteMethodAsync(nameof(NavigateToTermsPage), async () =>
            {
                var menuHead = new MenuHead()
                {
                    PageTitle = Text_TermsOfServiceTitle,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.arrow,
                    AnalyticsScreenName = "Terms Of Service"
                };

                await Navigation.PushAsync(new MenuWebPage(menuHead, UIConfig.terms_url, "Terms Of Service"));


            });
        }
        public Command OpenCreditsPageCommand => _openCreditsPageCommand ?? (_openCreditsPageCommand = new Command(async () => { await OpenCreditsPage(); }));

        private Task OpenCreditsPage()
        {
            return ExecuteMethodAsync(nameof(OpenCreditsPage), async () =>
            {
                // Unlike the two web pages, the credits page is constructed with no header or
                // analytics name passed in.
                await Navigation.PushAsync(new CreditsPage());
            });
        }
        #endregion

        #region Private Methods

        private void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {

                VersionLabel = API.Localize(I18NToken.AboutPage_Subhead_Version, "Version");
                // Testers also see the build, e.g. version 2.4 and build 310 give "2.4 (310)".
                // Other users get the bare version, or an empty string when the version is null.
                if (API.Application.CurrentUser.IsTester())
                {
                    VersionNumber = $"{API.ViewPlatform.VersionNumber} ({API.ViewPlatform.BuildNumber})";
                }
                else
                {
                    VersionNumber = API.ViewPlatform.VersionNumber ?? "";
                }

                MenuHead = new MenuHead()
                {
                    PageTitle = Text_AboutTitle,
                    HasProfilePicture = false,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.arrow,
                    AnalyticsScreenName = "About"
                };

                // Row order here is display order. Reading the command properties for
                // OnTappedCommand is what first creates the three commands.
                var menuList = new List<MenuItem>()
                {
                    new MenuItem
                    {
                        Title = Text_PrivacyPolicyTitle,
                        Kind = MenuItemKind.MenuListHeadItem,
                        HasCaret = true,
                        OnTappedCommand = PrivacyPageCommand,
                    },
                    new MenuItem
                    {
                        Title = Text_TermsOfServiceTitle,
                        Kind = MenuItemKind.MenuListHeadItem,
                        HasCaret = true,
                        OnTappedCommand = TermsPageCommand,
                    },
                    new MenuItem
                    {
                        Title = Text_CreditsTitle,
                        Kind = MenuItemKind.MenuListHeadItem,
                        HasCaret = true,
                        OnTappedCommand = OpenCreditsPageCommand,
                    },
                    new MenuItem
                    {
                        Title = VersionLabel,
                        Subtext = VersionNumber,
                        Kind = MenuItemKind.MenuListHeadItem,
                    }
                };

                MenuItems = new ObservableCollection<MenuItem>(menuList);
            });
        }
        #endregion
    }
}
