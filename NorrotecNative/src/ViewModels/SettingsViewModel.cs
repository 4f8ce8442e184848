/*
 * Builds the account settings menu for the signed-in user and handles taps on it. The constructor
 * runs Initialize once. That reads CurrentUser for the header text and picture, then assembles the
 * menu entries in display order and replaces MenuItems in one assignment. Each entry's tap is
 * bound to a cached command that calls a navigation method, which pushes the matching page. User
 * data is read only at construction, so later profile changes show up only in a new instance.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Profile;
using Norrotec.Native.Pages.Referrals;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using MenuItem = Norrotec.Native.Models.UI.MenuItem;

namespace Norrotec.Native.ViewModels
{
    public class SettingsViewModel : MenuViewModel
    {
        #region Constructors

        /// <summary>
        /// Initialize runs inside the constructor, so the header and menu are filled by the time
        /// construction returns.
        /// </summary>
        public SettingsViewModel(INavigation navigation)
            : base("SettingsViewModel", navigation, "Account Settings")
        {
            Initialize();
        }
        #endregion

        #region Properties

        #region Localization Strings
        /// <summary>
        /// HeaderText joins this greeting directly to the first name, so the greeting carries its
        /// own trailing space.
        /// </summary>
        public string MenuPage_HeaderText => API.Localize(I18NToken.MenuPage_HeaderText, "Hi, ");
        public string AccountSettingsLabel => API.Localize(I18NToken.MenuPage_MenuHead_Account, "Settings");
        public string MyAccountLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_MyAccount, "Account");
        public string MyAccountSubtitleLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_MyAccountSubtitle, "Manage settings and permissions");
        public string ProfileLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_Profile, "Profile");
        public string ProfileSubtitleLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_ProfileSubtitle, "Keep your info up-to-date");
        public string NotificationsLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_Notifications, "Notifications");
        public string MoreLabel => API.Localize(I18NToken.MenuPage_MenuHead_More, "More");
        public string SupportLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_Support, "Support");
        public string SupportSubtitleLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_SupportSubtitle, "Get help from our team");
        public string AboutLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_About, "About");
        public string AboutSubtitleLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_AboutSubtitle, "Legal, Terms, and Privacy Policy");
        public string AccessCodeLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_AccessCode, "Promo Code");
        public string SignoutLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_Signout, "Log out");
        public string ReferralsLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_Referrals, "Refer a friend");
        public string ReferralsSubTitleLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_ReferralsSubtitle, "Get 100 points!");

        #endregion

        #region Profile Properties
        /// <summary>
        /// These are plain auto-properties that raise no change notification. They are written once
        /// in Initialize and copied into MenuHead.
        /// </summary>
        public string HeaderText { get; set; }
        public string SubheaderText { get; set; }
        public string ProfilePictureSource { get; set; }
        public string ProfileDefaultSource { get; set; }
        public string FirstNameHeader { get; set; }
        #endregion

        #region Commands
        /// <summary>
        /// Each command is created on first read and cached, so the menu items built in Initialize
        /// and any later reads share one instance.
        /// </summary>
        private Command _accountCommand;
        public Command AccountCommand
        {
            get
            {
                return _accountCommand ??
                    (_accountCommand = new Command(async () => { await NavigateToAccountMenuAsync(); }));
            }
        }
        private Command _profileCommand;
        public Command ProfileCommand
        {
            get
            {
                return _profileCommand ??
                    (_profileCommand = new Command(async () => { await NavigateToProfileMenuAsync(); }));
            }
        }
        private Command _supportCommand;
        public Command SupportCommand
        {
            get
            {
                return _supportCommand ??
                    (_supportCommand = new Command(async () => { await NavigateToSupportAsync(); }));
            }
        }
        private Command _aboutCommand;
        public Command AboutCommand
        {
            get
            {
                return _aboutCommand ??
                    (_aboutCommand = new Command(async () => { await NavigateToAboutMenuAsync(); }));
            }
        }
        private Command _accessCodeCommand;
        public Command AccessCodeCommand
        {
            get
            {
                return _accessCodeCommand ??
                    (_accessCodeCommand = new Command(async () => { await NavigateToAccessCodeAsync(); }));
            }
        }

        private Command _navigateToReferralsCommand;
        public Command NavigateToReferralsCommand
        {
            get
            {
                return _navigateToReferralsCommand ??
                    (_navigateToReferralsCommand = new Command(async () => { await NavigateToReferralsAsync(); }));
            }
        }

        #endregion

        #endregion

        #region Methods

        private Task NavigateToReferralsAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateToReferralsAsync), async () =>
            {
                await Navigation.PushAsync(new FriendReferralsPage());
            });
        }

        /// <summary>
        /// Fills the header from CurrentUser, then builds the menu in this order: settings heading,
        /// profile entry (only while the tutorial is not completed), account, referrals with a New
        /// badge, divider, More heading, support, about, divider, and the sign-out row.
        /// </summary>
        private void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                // Get some values that to be used later.

                FirstNameHeader = API.Application.CurrentUser.first_name;
                // For example, first name "Alex" gives "Hi, Alex"; a null first name leaves just
                // the greeting.
                HeaderText = MenuPage_HeaderText + FirstNameHeader;
                var preferredEmail = API.Application.CurrentUser.email_preferred;
                // The preferred email is shown when it is non-empty; otherwise the account email
                // is used.
                SubheaderText = !string.IsNullOrEmpty(preferredEmail) ? preferredEmail : API.Application.CurrentUser.email;
                ProfileDefaultSource = "default_profile.png";
                // Null when the user has no thumbnail; ProfileDefaultSource is passed to MenuHead
                // alongside it.
                ProfilePictureSource = API.Application.CurrentUser.GetThumbnail()?.url;

                // MenuHead copies the values just computed, so it holds its own snapshot of the
                // header.
                MenuHead = new MenuHead()
                {
                    PageTitle = HeaderText,
                    PageSubtitle = SubheaderText,
                    HasProfilePicture = true,
                    ProfileDefaultSource = ProfileDefaultSource,
                    ProfilePictureSource = ProfilePictureSource,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.x,
                    AnalyticsScreenName = "Settings and More",
                };

                // Create the menu items. We put it into a List first because we might want to modify
                // the content at some point, and the ObservableCollection isn't particularly great for
                // that.
                var itemsToAddToMenu = new List<MenuItem>();

                itemsToAddToMenu.Add(new MenuItem()
                {
                    Title = AccountSettingsLabel,
                    Kind = MenuItemKind.MenuListHeadItem,
                });

                // Once the user's tutorial status is completed, the profile entry is left out.
                if (API.Application.CurrentUser.tutorial_status != TutorialStatus.completed)
                {
                    itemsToAddToMenu.Add(new MenuItem()
                    {
                        Title = ProfileLabel,
                        Subtext = ProfileSubtitleLabel,
                        Kind = MenuItemKind.MenuDisplayItem,
                        HasCaret = true,
                        OnTappedCommand = ProfileCommand,
                    });
                }

                itemsToAddToMenu.Add(new MenuItem()
                {
                    Title = MyAccountLabel,
                    Subtext = MyAccountSubtitleLabel,
                    Kind = MenuItemKind.MenuDisplayItem,
                    HasCaret = true,
                    OnTappedCommand = AccountCommand,
                });

                itemsToAddToMenu.Add(new MenuItem()
                {
                    Title = ReferralsLabel,
                    Subtext = ReferralsSubTitleLabel,
                    Kind = MenuItemKind.MenuDisplayItem,
                    HasCaret = true,
                    BadgeType = BadgeType.New,
                    OnTappedCommand = NavigateToReferralsCommand,
                });

                // Divider entries carry only a kind, with no title or command.
                itemsToAddToMenu.Add(new MenuItem()
                {
                    Kind = MenuItemKind.MenuDividerItem,
                });

                itemsToAddToMenu.Add(new MenuItem()
                {
                    Title = MoreLabel,
                    Kind = MenuItemKind.MenuListHeadItem,
                });

                itemsToAddToMenu.Add(new MenuItem()
                {
                    Title = SupportLabel,
                    Subtext = SupportSubtitleLabel,
                    Kind = MenuItemKind.MenuDisplayItem,
                    HasCaret = true,
                    OnTappedCommand = SupportCommand,
                });

                itemsToAddToMenu.Add(new MenuItem()
                {
                    Title = AboutLabel,
                    Subtext = AboutSubtitleLabel,
                    Kind = MenuItemKind.MenuDisplayItem,
                    HasCaret = true,
                    OnTappedCommand = AboutCommand,
                });

                // Divider.
                itemsToAddToMenu.Add(new MenuItem()
                {
                    Kind = MenuItemKind.MenuDividerItem,
                });

                //Signout button
                itemsToAddToMenu.Add(new MenuItem()
                {
                    Title = SignoutLabel,
                    Kind = MenuItemKind.MenuListItem,
                    HasCaret = false,
                    OnTappedCommand = SignoutCommand,
                });

                // Replace all items at once.
                MenuItems = new ObservableCollection<MenuItem>(itemsToAddToMenu);
            });
        }

        protected void GetProfileMenuItem()
        {

        }

        #region Navigation
        private Task NavigateToAccountMenuAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateToAccountMenuAsync), async () =>
            {
                // Opens another MenuPage set to the account menu kind rather than a dedicated
                // page.
                var Page = new Norrotec.Native.Pages.MenuPage(MenuViewModelKind.Account);
                await Navigation.PushAsync(Page);
            });
        }

        /// <summary>
        /// Branches on profile state: a complete profile opens the overview page, and any other
        /// state opens the intro page.
        /// </summary>
        public Task NavigateToProfileMenuAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateToProfileMenuAsync), async () =>
            {
                if (API.Application.CurrentUser.profile.profile_state == ProfileState.complete)
                {
                    var profileOverviewPage = new ProfileOverviewPage();
                    await Navigation.PushAsync(profileOverviewPage);
                }
                else
                {
                    var profilePage = new ProfileIntroPage();
                    await Navigation.PushAsync(profilePage);
                }
            });
        }
        private Task NavigateToAboutMenuAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateToAboutMenuAsync), async () =>
            {
                var Page = new Norrotec.Native.Pages.MenuPage(MenuViewModelKind.About);
                await Navigation.PushAsync(Page);
            });
        }

        private Task NavigateToAccessCodeAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateToAccessCodeAsync), async () =>
            {
                await Navigation.PushAsync(new Norrotec.Native.Pages.AccessCodePage());
            });
        }
        /// <summary>
        /// Opens the support web page at UIConfig.feedback_url with its own header, which uses an
        /// arrow close icon. The local MenuHead variable shadows the MenuHead property, so the
        /// settings menu's own header is left unchanged.
        /// </summary>
        private Task NavigateToSupportAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateToSupportAsync), async () =>
            {
                var MenuHead = new MenuHead()
                {
                    PageTitle = SupportLabel,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.arrow,
                    AnalyticsScreenName = "Support Page",
                };
                var Page = new Norrotec.Native.Pages.MenuWebPage(MenuHead, UIConfig.feedback_url, "Support");
                await Navigation.PushAsync(Page);
            });
        }

        #endregion

        #endregion
    }
}
