/*
 * Runs a three-tab dashboard for Actions, In Progress and Redeem. It builds one fragment per tab,
 * owns a child view model for each tab, and exposes bindable state for tab highlighting, the
 * points display, notification dots, an empty-board panel and a verification banner. OnAppear and
 * ChangeTab are the entry points: they forward appear events to the child view model of the
 * current tab. On the Actions tab they also refresh the user, then apply the empty-board content
 * and the verification banner from the user's status. MessagingCenter subscriptions made on appear
 * feed points changes, mission loads and tile counts back into the view.
 * PreviousVerificationStatus and a refresh throttle flag persist between calls, so the banner
 * reacts only to a changed status and user refreshes are spaced at least five seconds apart.
 */
using System;
using Norrotec.Native.Core;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Collections.Generic;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Pages;
using Norrotec.Native.Modals;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Core.AppPreferences;
using Norrotec.SDK.Models;
using System.Linq;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI.Persona;
using Norrotec.Native.Pages.Fragments.Dashboard;
using System.Collections.ObjectModel;
using Norrotec.Native.Pages.Profile;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Helpers;
using Norrotec.Native.Pages.Verify;
using PersonaUserData = Norrotec.Native.Models.UI.Persona.PersonaUserData;

namespace Norrotec.Native.ViewModels
{
    public class DashboardViewModel : BaseViewModel
    {
        #region INSTANCE VARIABLES

        /// <summary>
        /// Copied from the constructor's isNewUserFromRegistration argument. OnAppear reads it and
        /// then clears it.
        /// </summary>
        bool _showWelcomePopup;
        /// <summary>
        /// This field and the login streak below are filled from persona data in OnAppear only when
        /// gamified rewards are enabled. Otherwise they keep their default of zero.
        /// </summary>
        int _personaTapsCount;
        int _personaCurrentLoginStreak;
        /// <summary>
        /// The fragment order fixes the tab indexes that ChangeTab and CurrentDashboardItem use, so
        /// fragments must not be reordered without changing both.
        /// </summary>
        ObservableCollection<DashboardFragment> _dashboardItems;
        bool _isGamifiedRewardsEnabled;
        bool _isToDoNotificationDotVisible;
        bool _isRedeemNotificationDotVisible;
        bool _hasToDoNotification;
        /// <summary>
        /// Index into DashboardItems. ChangeTab writes any int here, and CurrentDashboardItem is
        /// the range guard.
        /// </summary>
        int _currentPagePosition;
        /// <summary>
        /// These six starting values match what ChangeTab(0) sets: the Actions tab is fully opaque
        /// with its pill shown, and the other two tabs are at half opacity with hidden pills.
        /// </summary>
        double _tab1Opacity = 1.0;
        double _tab2Opacity = 0.5;
        double _tab3Opacity = 0.5;
        double _tab1PillOpacity = 1.0;
        double _tab2PillOpacity;
        double _tab3PillOpacity;
        string _profilePictureSource;
        /// <summary>
        /// Filled once in InitializeUI from the DefaultActionColor resource.
        /// </summary>
        Color _cancelledTileColor;
        string _notificationMessage;
        MessageViewIconKind _notificationIcon;
        /// <summary>
        /// Set true when a tap on an approving or requested banner hides it.
        /// ApplyVerificationBanner clears it on the next status change.
        /// </summary>
        bool _isVerifyBannerDisabled;
        bool _isVerifyBannerVisible;
        string _verifyBannerTitle;
        string _verifyBannerMessage;
        string _verifyBannerButtonText;
        /// <summary>
        /// The banner helpers assign fixed widths here: 131 for the requested and retry banners,
        /// 153 for the denied banner.
        /// </summary>
        double _verifyBannerButtonWidth;
        VerifyEmblemKind _verifyEmblemKind;
        /// <summary>
        /// These empty-board fields are all written together by ApplyEmptyDashboardBackground, so
        /// the art, title, message, button and command always describe the same state.
        /// </summary>
        string _emptyDashboardTitle;
        string _emptyDashboardMessage;
        string _emptyDashboardButtonText;
        string _emptyDashboardSvgSource;
        bool _isEmptyDashboardButtonVisible;
        bool _isPushSkipVisible;
        Command _emptyDashboardButtonCommand;

        #endregion

        #region GETTERS
        
        /// <summary>
        /// Each text property calls API.Localize with its token on every read, passing the English
        /// literal as the second argument. Nothing is cached, so a later read reflects the current
        /// localization lookup.
        /// </summary>
        public string Text_Dashboard_Empty_Title_Complete { get { return API.Localize(I18NToken.Dashboard_Empty_Title_Complete, "All Clear!"); } }
        public string Text_Dashboard_Empty_Message_Complete { get { return API.Localize(I18NToken.Dashboard_Empty_Message_Complete, "Did you know you can also earn points on obvetix.com?"); } }
        public string Text_Dashboard_Empty_Message_Complete_Third_Party_Survey { get { return API.Localize(I18NToken.Dashboard_Empty_Message_Complete_Third_Party_Survey, "Unlock third-party surveys to earn up to 500 PTS per survey."); } }
        public string Text_Dashboard_Learn_More { get { return API.Localize(I18NToken.Dashboard_Learn_More, "Learn More"); } }
        public string Text_Dashboard_Empty_Title_Incomplete { get { return API.Localize(I18NToken.Dashboard_Empty_Title_Incomplete, "Want more questions?"); } }
        public string Text_Dashboard_Empty_Message_Incomplete { get { return API.Localize(I18NToken.Dashboard_Empty_Message_Incomplete, "Get 4X more questions when you complete your profile!"); } }
        public string Text_Dashboard_Empty_Button { get { return API.Localize(I18NToken.Dashboard_Empty_Button, "Complete My Profile"); } }
        public string Text_Dashboard_Redeem_Title { get { return API.Localize(I18NToken.Dashboard_Redeem_Empty_Title, "Rewards"); } }
        public string Text_Dashboard_Redeem_Message { get { return API.Localize(I18NToken.Dashboard_Redeem_Empty_Message, "Turn your points into real opportunity.  Redeem gift cards, subscriptions, or donate to charity."); } }
        public string Text_Dashboard_Refer_Title { get { return API.Localize(I18NToken.Dashboard_Refer_Empty_Title, "Refer Friends"); } }
        public string Text_Dashboard_Refer_Message { get { return API.Localize(I18NToken.Dashboard_Refer_Empty_Message, "Invite your friends and we'll give you both 200 points when they claim their first reward!"); } }
        public string Text_Dashboard_Notify_Title { get { return API.Localize(I18NToken.Dashboard_Notify_Empty_Title, "You're Caught Up"); } }
        public string Text_Dashboard_Notify_Message { get { return API.Localize(I18NToken.Dashboard_Notify_Empty_Message, "Check back here for new notifications."); } }
        public string Text_Dashboard_ToDo_Empty_Title { get { return API.Localize(I18NToken.Dashboard_ToDo_Empty_Title, "You're all set!"); } }
        public string Text_Dashboard_ToDo_Empty_Message { get { return API.Localize(I18NToken.Dashboard_ToDo_Empty_Message, "Come back to finish paused surveys before they expire."); } }
        public string Text_Dashboard_Moved_to_ToDo_Message { get { return API.Localize(I18NToken.Dashboard_Moved_to_ToDo_Message, "Moved to \"In Progress\""); } }
        public string Text_Dashboard_Empty_Push_Notification_Title { get { return API.Localize(I18NToken.Dashboard_PushNotification_Title, "Don't miss out!"); } }
        public string Text_Dashboard_Empty_Push_Notification_Message { get { return API.Localize(I18NToken.Dashboard_PushNotification_Message, "Enable push notifications for first dibs on new ways to earn points. Go to your phone Settings to change this at any time."); } }
        public string Text_Dashboard_Empty_Push_Notification_Button { get { return API.Localize(I18NToken.Dashboard_PushNotification_Button, "Turn on Notifications"); } }
        public string Text_Dashboard_Empty_Push_Notification_Skip { get { return API.Localize(I18NToken.PushNotification_Skip, "Maybe later"); } }
        public string Text_Dashboard_VerifyBanner_NotVerified_Title { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_NotVerified_Title, "It's time to get verified!"); } }
        public string Text_Dashboard_VerifyBanner_NotVerified_Message { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_NotVerified_Message, "Get more questions and unlock rewards when you verify your account on obvetix.com"); } }
        public string Text_Dashboard_VerifyBanner_NotVerified_Button { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_NotVerified_Button, "Take me to obvetix.com"); } }
        public string Text_Dashboard_VerifyBanner_Requested_Title { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_Requested_Title, "Verification in progress"); } }
        public string Text_Dashboard_VerifyBanner_Requested_Message { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_Requested_Message, "Your account is being verified. We'll let you know when it's complete."); } }
        public string Text_Dashboard_VerifyBanner_Requested_Button { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_Requested_Button, "OK"); } }
        public string Text_Dashboard_VerifyBanner_RetryAllow_Title { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_RetryAllow_Title, "We couldn't verify you :("); } }
        public string Text_Dashboard_VerifyBanner_RetryAllow_Message { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_RetryAllow_Message, "Your account was not verified on your first attempt. Please try again."); } }
        public string Text_Dashboard_VerifyBanner_RetryAllow_Button { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_RetryAllow_Button, "Try again"); } }
        public string Text_Dashboard_VerifyBanner_Denied_Title { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_Denied_Title, "We couldn't verify you :("); } }
        public string Text_Dashboard_VerifyBanner_Denied_Message { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_Denied_Message, "Please contact our team at support@obvetix.com for assistance."); } }
        public string Text_Dashboard_VerifyBanner_Denied_Button { get { return API.Localize(I18NToken.Dashboard_VerifyBanner_Denied_Button, "Contact Support"); } }
        public string Text_LearnMore_Title { get { return API.Localize(I18NToken.Dashboard_LearnMore_Title, "Want more points?"); } }
        public string Text_LearnMore_Body1 { get { return API.Localize(I18NToken.Dashboard_LearnMore_Body1, "Some action types are exclusive to the Obvetix® app, while others are only available on our website."); } }
        public string Text_LearnMore_Body2 { get { return API.Localize(I18NToken.Dashboard_LearnMore_Body2, "Once you're out of actions on the app, check obvetix.com on your computer's web browser to see what else you're eligible for!"); } }
        public string Text_LearnMore_ThirdParty_Title { get { return API.Localize(I18NToken.Dashboard_LearnMore_ThirdParty_Title, "Third-party surveys"); } }
        public string Text_LearnMore_ThirdParty_Body1 { get { return API.Localize(I18NToken.Dashboard_LearnMore_ThirdParty_Body1, "Once you've run out of actions, you can keep on earning points by taking surveys from our partners."); } }
        public string Text_LearnMore_ThirdParty_Body2 { get { return API.Localize(I18NToken.Dashboard_LearnMore_ThirdParty_Body2, "To turn on third-party surveys, visit obvetix.com on your computer."); } }

        #endregion

        #region PUBLIC INTERFACE

        /// <summary>
        /// Filled from PersonaUserData.TotalTaps in OnAppear when gamified rewards are on.
        /// </summary>
        public int PersonaTapsCount
        {
            get { return _personaTapsCount; }
            set
            {
                SetProperty(ref _personaTapsCount, value);
            }
        }

        /// <summary>
        /// Filled from PersonaUserData.CurrentLoginStreak under the same condition as
        /// PersonaTapsCount.
        /// </summary>
        public int PersonaCurrentLoginStreak
        {
            get { return _personaCurrentLoginStreak; }
            set { SetProperty(ref _personaCurrentLoginStreak, value); }
        }

        /// <summary>
        /// Created once in the constructor and placed in the Actions DashboardItem. Its Visual runs
        /// every verification banner animation in this class.
        /// </summary>
        public GameBoardViewModel GameBoardViewModel { get; set; }
        public ToDoViewModel ToDoViewModel { get; set; }
        public RedeemViewModel RedeemViewModel { get; set; }
        /// <summary>
        /// InitializeUI and OnAppear assign a whole new collection here rather than editing the
        /// list in place, so bindings see a fresh collection on each change.
        /// </summary>
        public ObservableCollection<DashboardFragment> DashboardItems
        {
            get { return _dashboardItems; }
            set { SetProperty(ref _dashboardItems, value); }
        }

        /// <summary>
        /// The constructor passes its dashboardVisual only to the child view models and does not
        /// assign this property. It must be set before ApplyVisualPoints runs, because that method
        /// calls it without a null check.
        /// </summary>
        public IDashboardVisual Visual { get; set; }

        /// <summary>
        /// Filled on a background task by LaunchInternalAppAnnouncementParallel.
        /// LaunchNextAnnouncementAsync then consumes it front first, removing each entry as it is
        /// shown.
        /// </summary>
        protected List<Legal> AppAnnouncements { get; set; }

        /// <summary>
        /// Copied from persona data when OnAppear runs with the Actions tab current.
        /// </summary>
        public bool IsGamifiedRewardsEnabled
        {
            get { return _isGamifiedRewardsEnabled; }
            set { SetProperty(ref _isGamifiedRewardsEnabled, value); }
        }
        /// <summary>
        /// Written only by ApplyNotificationDots in this class.
        /// </summary>
        public bool IsToDoNotificationDotVisible
        {
            get { return _isToDoNotificationDotVisible; }
            set { SetProperty(ref _isToDoNotificationDotVisible, value); }
        }
        public bool IsRedeemNotificationDotVisible
        {
            get { return _isRedeemNotificationDotVisible; }
            set { SetProperty(ref _isRedeemNotificationDotVisible, value); }
        }

        public bool HasToDoNotification
        {
            get { return _hasToDoNotification; }
            set { SetProperty(ref _hasToDoNotification, value); }
        }

        public int CurrentPagePosition
        {
            get { return _currentPagePosition; }
            set { SetProperty(ref _currentPagePosition, value); }
        }

        public double Tab1Opacity
        {
            get { return _tab1Opacity; }
            set { SetProperty(ref _tab1Opacity, value); }
        }

        public double Tab2Opacity
        {
            get { return _tab2Opacity; }
            set { SetProperty(ref _tab2Opacity, value); }
        }

        public double Tab3Opacity
        {
            get { return _tab3Opacity; }
            set { SetProperty(ref _tab3Opacity, value); }
        }

        public double Tab1PillOpacity
        {
            get { return _tab1PillOpacity; }
            set { SetProperty(ref _tab1PillOpacity, value); }
        }

        public double Tab2PillOpacity
        {
            get { return _tab2PillOpacity; }
            set { SetProperty(ref _tab2PillOpacity, value); }
        }

        public double Tab3PillOpacity
        {
            get { return _tab3PillOpacity; }
            set { SetProperty(ref _tab3PillOpacity, value); }
        }

        /// <summary>
        /// Set once in InitializeUI and not refreshed on later appears.
        /// </summary>
        public string ProfilePictureSource
        {
            get { return _profilePictureSource; }
            set { SetProperty(ref _profilePictureSource, value); }
        }

        public Color CancelledTileColor
        {
            get { return _cancelledTileColor; }
            set { SetProperty(ref _cancelledTileColor, value); }
        }

        public string NotificationMessage
        {
            get { return _notificationMessage; }
            set { SetProperty(ref _notificationMessage, value); }
        }

        public MessageViewIconKind NotificationIcon
        {
            get { return _notificationIcon; }
            set { SetProperty(ref _notificationIcon, value); }
        }

        public bool IsVerifyBannerDisabled
        {
            get { return _isVerifyBannerDisabled; }
            set { SetProperty(ref _isVerifyBannerDisabled, value); }
        }

        public bool IsVerifyBannerVisible
        {
            get { return _isVerifyBannerVisible; }
            set { SetProperty(ref _isVerifyBannerVisible, value); }
        }

        public string VerifyBannerTitle
        {
            get { return _verifyBannerTitle; }
            set { SetProperty(ref _verifyBannerTitle, value); }
        }

        public string VerifyBannerMessage
        {
            get { return _verifyBannerMessage; }
            set { SetProperty(ref _verifyBannerMessage, value); }
        }

        public string VerifyBannerButtonText
        {
            get { return _verifyBannerButtonText; }
            set { SetProperty(ref _verifyBannerButtonText, value); }
        }

        public double VerifyBannerButtonWidth
        {
            get { return _verifyBannerButtonWidth; }
            set { SetProperty(ref _verifyBannerButtonWidth, value); }
        }

        /// <summary>
        /// The helpers set clock for the requested and retry banners and caution for the denied
        /// banner.
        /// </summary>
        public VerifyEmblemKind VerifyEmblemKind
        {
            get { return _verifyEmblemKind; }
            set { SetProperty(ref _verifyEmblemKind, value); }
        }

        /// <summary>
        /// The last status the banner was applied for. InitializeUI seeds it with approved, so an
        /// approved user gets no banner work on the first pass, while any other status triggers the
        /// banner logic.
        /// </summary>
        public VerificationStatus PreviousVerificationStatus { get; set; }
        /// <summary>
        /// Read straight from the current user on every access, so it changes after
        /// RefreshUserAsync. This class raises no change notification for it.
        /// </summary>
        public VerificationStatus VerificationStatus
        {
            get
            {
                return API.Application.CurrentUser.verification_status;
            }
        }
        /// <summary>
        /// Nullable. Both the banner and the tap logic treat null the same as a count above one.
        /// </summary>
        public int? VerificationAttempts
        {
            get
            {
                return API.Application.CurrentUser.verification_attempts;
            }
        }
        public OnboardingStatus OnboardingStatus
        {
            get
            {
                return API.Application.CurrentUser.onboarding_status;
            }
        }
        /// <summary>
        /// Goes through CurrentUser.profile with no null check, so a current user with a profile is
        /// required whenever this is read.
        /// </summary>
        public ProfileState ProfileState
        {
            get
            {
                return API.Application.CurrentUser.profile.profile_state;
            }
        }

        public bool IsOptedInForThirdPartySurveys
        {
            get
            {
                // A null attribution list means not opted in.
                if (API.Application.CurrentUser.attributions == null) return false;
                return API.Application.CurrentUser.attributions.Any(t => t == AppAssumptions.THIRD_PARTY_SURVEY_OPT_IN_ATTRIBUTION_ID);
            }
        }

        /// <summary>
        /// Same null rule and shape as IsOptedInForThirdPartySurveys, but it matches a different
        /// attribution id constant.
        /// </summary>
        public bool AreThirdPartySurveysEnabled
        {
            get
            {
                if (API.Application.CurrentUser.attributions == null) return false;
                return API.Application.CurrentUser.attributions.Any(t => t == AppAssumptions.THIRD_PARTY_SUUVEYS_ENABLED_ATTRIBUTION_ID);
            }
        }

        /// <summary>
        /// Throttle flag for EnsureUserUpToDate. True means a refresh may run now.
        /// </summary>
        protected bool hasWaitedToUpdateUser { get; set; }

        public string EmptyDashboardTitle
        {
            get { return _emptyDashboardTitle; }
            set { SetProperty(ref _emptyDashboardTitle, value); }
        }

        public string EmptyDashboardMessage
        {
            get { return _emptyDashboardMessage; }
            set { SetProperty(ref _emptyDashboardMessage, value); }
        }

        public string EmptyDashboardButtonText
        {
            get { return _emptyDashboardButtonText; }
            set { SetProperty(ref _emptyDashboardButtonText, value); }
        }

        public string EmptyDashboardSvgSource
        {
            get { return _emptyDashboardSvgSource; }
            set { SetProperty(ref _emptyDashboardSvgSource, value); }
        }
        public bool IsEmptyDashboardButtonVisible
        {
            get { return _isEmptyDashboardButtonVisible; }
            set { SetProperty(ref _isEmptyDashboardButtonVisible, value); }
        }
        public bool IsPushSkipVisible
        {
            get { return _isPushSkipVisible; }
            set { SetProperty(ref _isPushSkipVisible, value); }
        }
        public Command EmptyDashboardButtonCommand
        {
            get { return _emptyDashboardButtonCommand; }
            set { SetProperty(ref _emptyDashboardButtonCommand, value); }
        }

        protected DashboardItem CurrentDashboardItem
        {
            get
            {
                // Returns null for an out-of-range position or a null list, so callers must use
                // null-conditional access on Kind.
                if (DashboardItems != null && CurrentPagePosition < DashboardItems.Count && CurrentPagePosition >= 0)
                {
                    return DashboardItems[CurrentPagePosition].DashboardItem;
                }
                return null;
            }
        }

        #endregion

        #region INITIALIZATION

        public DashboardViewModel(Xamarin.Forms.INavigation navigation, IDashboardVisual dashboardVisual, bool isNewUserFromRegistration)
            : base("DashboardViewModel", navigation, "")
        {
            _showWelcomePopup = isNewUserFromRegistration;
            GameBoardViewModel = new GameBoardViewModel(navigation, dashboardVisual);
            ToDoViewModel = new ToDoViewModel(navigation, dashboardVisual, this);
            RedeemViewModel = new RedeemViewModel(navigation, dashboardVisual, this);
            InitializeUI();
        }

        protected void InitializeUI()
        {
            ExecuteMethod("InitializeUI", () =>
            {
                hasWaitedToUpdateUser = true;
                CancelledTileColor = ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9"));
                // Each DashboardItem carries a back reference to this view model plus only the
                // child view model its own tab needs. The tab names are localized with English
                // literals passed alongside.
                var playDashboardItem = new DashboardItem() { Kind = DashboardPageKind.Play, Name = API.Localize(I18NToken.DashboardItem_Play_Title, "Actions"), DashboardViewModel = this, GameBoardViewModel = GameBoardViewModel };
                var toDoDashboardItem = new DashboardItem() { Kind = DashboardPageKind.ToDo, Name = API.Localize(I18NToken.Dashboard_InProgress_Title, "In Progress"), DashboardViewModel = this, ToDoViewModel = ToDoViewModel };
                var redeemDashboardItem = new DashboardItem() { Kind = DashboardPageKind.Redeem, Name = API.Localize(I18NToken.DashboardItem_Redeem_Title, "Redeem"), DashboardViewModel = this, RedeemViewModel = RedeemViewModel };
                // The list order fixes the tab indexes: 0 is Actions, 1 is In Progress and 2 is
                // Redeem, which is the last fragment and the one OnAppear may later swap.
                var dashboardItems = new List<DashboardFragment>
                {
                    new PlayFragment(playDashboardItem),
                    new ToDoFragment(toDoDashboardItem),
                    new RedeemFragment(redeemDashboardItem)
                };
                // Assigned through the property so SetProperty updates the bound collection.
                DashboardItems = new ObservableCollection<DashboardFragment>(dashboardItems);
                // If the user, the photo or the thumbnail is missing, the bundled default image is
                // used.
                ProfilePictureSource = API.Application.CurrentUser?.profile_photo?.GetThumbData()?.url ?? "default_profile.png";
                // approved is the starting baseline that ApplyVerificationBanner compares against.
                PreviousVerificationStatus = VerificationStatus.approved;
            });
        }

        #endregion

        #region BUSINESS

        protected void ApplyNotificationDots()
        {
            ExecuteMethod("ApplyNotificationDots", () =>
            {
                // The database handle is opened for this query and disposed when the using block
                // ends, so every call opens it anew.
                using (INorrotecDatabase database = API.GetDatabase())
                {
                    var activeTiles = database.GetMissionsInProgress();
                    // The In Progress dot shows whenever at least one mission is in progress in
                    // the local database.
                    if (activeTiles.Count > 0) IsToDoNotificationDotVisible = true;
                    else IsToDoNotificationDotVisible = false;
                }
            });
        }

        /// <summary>
        /// Picks one of three empty-board states: the push-permission prompt, the
        /// complete-your-profile prompt, or the all-clear panel. The Skip and Turn on Notifications
        /// commands call it again, so the shown state follows the user's answer at once.
        /// </summary>
        protected void ApplyEmptyDashboardBackground()
        {
            ExecuteMethod("ApplyEmptyDashboardBackground", () =>
            {
                // Both values are read fresh on every call, not cached. A change in system
                // permission is therefore picked up on the next appear or tab change.
                var pushNotificationsAreEnabled = API.ViewPlatform.HasPushNotificationPermissions();
                var hasPromptedForPushNotifications = AppPreferencesUtility.HasPromptedForPushNotifications();

                // The push prompt wins over the profile and "all clear" states, and returns early
                // so their fields are not applied. It stops showing once the user is asked or
                // skips, because both paths set the prompted preference.
                if (!pushNotificationsAreEnabled && !hasPromptedForPushNotifications)
                {
                    EmptyDashboardSvgSource = "resource://Norrotec.Native.SVG.dashboard.notification_bell.svg";
                    EmptyDashboardTitle = Text_Dashboard_Empty_Push_Notification_Title;
                    EmptyDashboardMessage = Text_Dashboard_Empty_Push_Notification_Message;
                    EmptyDashboardButtonText = Text_Dashboard_Empty_Push_Notification_Button;
                    IsEmptyDashboardButtonVisible = true;
                    EmptyDashboardButtonCommand = EmptyDashboardPromptForPushPermissionsCommand;
                    IsPushSkipVisible = true;
                    return;
                }

                // Any ProfileState other than INCOMPLETE falls to the "all clear" content.
                if (ProfileState == ProfileState.incomplete)
                {
                    // The profile branch sends the button to EmptyDashboardShowProfileCommand,
                    // which tracks the click and opens the profile intro page.
                    EmptyDashboardSvgSource = "resource://Norrotec.Native.SVG.dashboard.rocketship.svg";
                    EmptyDashboardTitle = Text_Dashboard_Empty_Title_Incomplete;
                    EmptyDashboardMessage = Text_Dashboard_Empty_Message_Incomplete;
                    EmptyDashboardButtonText = Text_Dashboard_Empty_Button;
                    EmptyDashboardButtonCommand = EmptyDashboardShowProfileCommand;
                    IsPushSkipVisible = false;
                }
                else
                {
                    // The all-clear branch uses the general complete message and sends its button
                    // to the learn-more popup.
                    EmptyDashboardSvgSource = "resource://Norrotec.Native.SVG.dashboard.thumbs_up.svg";
                    EmptyDashboardTitle = Text_Dashboard_Empty_Title_Complete;
                    EmptyDashboardButtonText = Text_Dashboard_Learn_More;
                    EmptyDashboardMessage = Text_Dashboard_Empty_Message_Complete;
                    EmptyDashboardButtonCommand = EmptyDashboardLearnMoreCommand;
                    IsPushSkipVisible = false;
                }
                // This line is shared by the profile and all-clear branches. The push branch sets
                // the flag itself before it returns.
                IsEmptyDashboardButtonVisible = true;
            });
        }

        /// <summary>
        /// Shows, swaps or hides the verification banner only when the live status differs from
        /// PreviousVerificationStatus, and never for users whose onboarding is completed. A visible
        /// banner is first animated away, then the new texts are set and the banner animates in.
        /// For example, with the previous status approved, onboarding status onboarding and current
        /// status requested: the early return is skipped, the previous status becomes requested,
        /// the requested texts are applied, the visible flag becomes true and the appear animation
        /// runs.
        /// </summary>
        protected async Task ApplyVerificationBanner()
        {
            await ExecuteMethodAsync("ApplyVerificationBanner", async () =>
            {
                //if no change then return
                if (PreviousVerificationStatus == VerificationStatus || OnboardingStatus == OnboardingStatus.completed)
                {
                    return;
                }

                // The status is recorded before any await, so a second call made while the
                // animations run sees no change and returns early.
                PreviousVerificationStatus = VerificationStatus;
                // Any status change re-enables taps that OnVerifyTapped turned off for approving
                // or requested.
                IsVerifyBannerDisabled = false;
                if (IsVerifyBannerVisible)
                {
                    await GameBoardViewModel.Visual.AnimateVerifyBannerDisappear();
                }

                // The banner is only driven for onboarding or grandfathered status. For any other
                // status only the visible banner is hidden above.
                if (OnboardingStatus == OnboardingStatus.onboarding || OnboardingStatus == OnboardingStatus.grandfathered)
                {
                    switch (VerificationStatus) 
                    { 
                        // approved and quarantined both end with the banner hidden and the visible
                        // flag cleared.
                        case VerificationStatus.approved: 
                            await GameBoardViewModel.Visual.AnimateVerifyBannerDisappear(); 
                            IsVerifyBannerVisible = false; 
                            break; 
                        // approving reuses the requested texts and clock emblem.
                        case VerificationStatus.approving: 
                            ApplyRequestedVerificationBanner(); 
                            IsVerifyBannerVisible = true; 
                            await GameBoardViewModel.Visual.AnimateVerifyBannerAppear(); 
                            break; 
                        case VerificationStatus.retry_allowed:
                            // A single failed attempt allows a retry. A null or higher attempt
                            // count shows the denied banner, which matches the support-web route
                            // in OnVerifyTapped.
                            if (VerificationAttempts == 1)
                                ApplyTryAgainVerificationBanner(); 
                            else ApplyDeniedVerificationBanner(); 
                            IsVerifyBannerVisible = true; 
                            await GameBoardViewModel.Visual.AnimateVerifyBannerAppear(); 
                            break; 
                        case VerificationStatus.denied: 
                            ApplyDeniedVerificationBanner(); 
                            await GameBoardViewModel.Visual.AnimateVerifyBannerAppear(); 
                            IsVerifyBannerVisible = true; 
                            break;
                        case VerificationStatus.quarantined: 
                            await GameBoardViewModel.Visual.AnimateVerifyBannerDisappear(); 
                            IsVerifyBannerVisible = false; 
                            break;
                        // not_verified does not set the banner fields.
                        // ApplyNeedsVerificationBanner may instead open a popup whose close runs
                        // OnVerifyTappedCommand.
                        case VerificationStatus.not_verified: 
                            ApplyNeedsVerificationBanner(); 
                            break; 
                        case VerificationStatus.requested: 
                            ApplyRequestedVerificationBanner(); 
                            IsVerifyBannerVisible = true; 
                            await GameBoardViewModel.Visual.AnimateVerifyBannerAppear(); 
                            break; 
                        // error calls the same helper as not_verified, which may open the popup,
                        // and then also marks the banner visible and runs the appear animation.
                        case VerificationStatus.error: 
                            ApplyNeedsVerificationBanner();
                            IsVerifyBannerVisible = true; 
                            await GameBoardViewModel.Visual.AnimateVerifyBannerAppear(); 
                            break;
                    }
                }
            });
        }

        protected void ApplyNeedsVerificationBanner()
        {
            ExecuteMethod("ApplyNeedsVerificationBanner", () => 
            {
                // LastOrDefault returns null on an empty stack, and null fails the DashboardPage
                // check below.
                var lastPage = Navigation.NavigationStack.LastOrDefault();
                // The popup only opens when the Actions tab is current and the dashboard is the
                // top page. This keeps it from appearing over pushed pages or other tabs.
                if (CurrentDashboardItem?.Kind == DashboardPageKind.Play && lastPage is DashboardPage)
                {
                    var getVerifiedPopup = new GetVerifiedPopup();
                    getVerifiedPopup.AfterClosedCommand = OnVerifyTappedCommand;
                    // PushAsync is not awaited, so the caller continues while the popup opens.
                    PopupNavigation.Instance.PushAsync(getVerifiedPopup);
                }
            });
        }

        /// <summary>
        /// These helpers only fill the banner fields. Their callers set IsVerifyBannerVisible and
        /// run the animation.
        /// </summary>
        protected void ApplyRequestedVerificationBanner()
        {
            ExecuteMethod("ApplyRequestedVerificationBanner", () =>
            {
                VerifyEmblemKind = VerifyEmblemKind.clock;
                VerifyBannerTitle = Text_Dashboard_VerifyBanner_Requested_Title;
                VerifyBannerMessage = Text_Dashboard_VerifyBanner_Requested_Message;
                VerifyBannerButtonText = Text_Dashboard_VerifyBanner_Requested_Button;
                VerifyBannerButtonWidth = 131.0;
            });
        }

        /// <summary>
        /// Used for retry_allowed with exactly one attempt. It shares the clock emblem and the 131
        /// width with the requested banner.
        /// </summary>
        protected void ApplyTryAgainVerificationBanner()
        {
            ExecuteMethod("ApplyTryAgainVerificationBanner", () =>
            {
                VerifyEmblemKind = VerifyEmblemKind.clock;
                VerifyBannerTitle = Text_Dashboard_VerifyBanner_RetryAllow_Title;
                VerifyBannerMessage = Text_Dashboard_VerifyBanner_RetryAllow_Message;
                VerifyBannerButtonText = Text_Dashboard_VerifyBanner_RetryAllow_Button;
                VerifyBannerButtonWidth = 131.0;
            });
        }

        /// <summary>
        /// Used for denied and for retry_allowed with a null or higher attempt count.
        /// </summary>
        protected void ApplyDeniedVerificationBanner()
        {
            ExecuteMethod("ApplyDeniedVerificationBanner", () =>
            {
                VerifyEmblemKind = VerifyEmblemKind.caution;
                VerifyBannerTitle = Text_Dashboard_VerifyBanner_Denied_Title;
                VerifyBannerMessage = Text_Dashboard_VerifyBanner_Denied_Message;
                VerifyBannerButtonText = Text_Dashboard_VerifyBanner_Denied_Button;
                VerifyBannerButtonWidth = 153.0;
            });
        }

        /// <summary>
        /// Sometimes backend will make changes to our user profile (eg. set verification status) after a refresh call.
        /// Here we refresh the user profile if we haven't done so recently, which will return the latest state of the user.
        /// </summary>
        protected async Task EnsureUserUpToDate()
        {
            await ExecuteMethodAsync("EnsureUserUpToDate", async () =>
            {
                // The flag starts true (set in InitializeUI), so the first call always refreshes
                // the user.
                if (hasWaitedToUpdateUser)
                {
                    // The flag is cleared only after the refresh completes, so a refresh that
                    // throws leaves it true and the next call tries again.
                    await API.Application.RefreshUserAsync();
                    hasWaitedToUpdateUser = false;
                    // The flag is re-armed 5 seconds later without being awaited, so repeated
                    // appear or tab-change calls within that window skip the refresh. For example,
                    // calls at 0 s and 3 s refresh once, and a call at 6 s refreshes again.
                    var backgroundTask = Task.Delay(5000).ContinueWith(a => { hasWaitedToUpdateUser = true; });
                }
            });
        }

        /// <summary>
        /// The user refresh runs first so the empty-board state and the banner read the latest
        /// profile and verification status. OnAppear and ChangeTab start this without awaiting it,
        /// so their remaining work goes on while the refresh is in flight.
        /// </summary>
        protected async Task ApplyUserStatusDependentUI()
        {
            await ExecuteMethodAsync("ApplyUserStatusDependentUI", async () =>
            {
                await EnsureUserUpToDate();
                        
                // Apply Verification and Profile Prompts        
                ApplyEmptyDashboardBackground();
                await ApplyVerificationBanner();
            });
        }

        protected void LaunchInternalAppAnnouncementParallel()
        {
            // The Task.Run result is not kept. Each appear starts a new check, and its result
            // replaces AppAnnouncements whenever it completes.
            ExecuteMethodOrSkip("LaunchInternalAppAnnouncementParallel", () =>
            {
                // The announcement check runs on a background thread so OnAppear is not held up by
                // the network call.
                Task.Run(async () =>
                {
                    //1) Check for announcements in the background
                    AppAnnouncements = await API.Application.CheckForAnnouncementsAsync();

                    //2) Launch pop-ups one at a time as needed
                    await LaunchNextAnnouncementAsync();
                });
            });
        }

        protected Task LaunchNextAnnouncementAsync()
        {
            return ExecuteMethodOrSkipAsync("LaunchNextAnnouncementAsync", async () =>
            {
                // Announcements are shown one at a time. The first is removed before its popup
                // opens, and the popup's opt-in completion calls this method again for the next
                // one. A null or empty list ends the chain.
                if (AppAnnouncements?.Count > 0)
                {
                    var viewmodel = new InternalAppAnnouncementViewModel(Navigation, AppAnnouncements[0]);
                    viewmodel.OnCompleteOptIn = LaunchNextAnnouncementAsync;
                    // The entry is removed before the popup is pushed, so a re-entrant call from
                    // that popup's completion reads the next announcement rather than the same
                    // one.
                    AppAnnouncements.RemoveAt(0);
                    var announcementPopup = new InternalAppAnnouncementPopup(viewmodel);
                    await PopupNavigation.Instance.PushAsync(announcementPopup);
                }
            });
        }

        /// <summary>
        /// The async lambda is started without being awaited, so OnAppear returns to its caller at
        /// the first real await inside. Tab work, points, dots, announcements and the welcome popup
        /// are started before the persona fetch. The persona result therefore arrives after the
        /// rest of the appear work has begun.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethodAsync("OnAppear", async () =>
            {
                base.OnAppear();
                // This refresh is fired without waiting and is separate from the throttled refresh
                // that ApplyUserStatusDependentUI does on the Actions tab.
                CoreUtility.FireAndForgetTask(() => { return API.Application.RefreshUserAsync(); });

                // Each handler is unsubscribed before subscribing so repeated appears never
                // register the same handler twice.
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PointsChanged");
                MessagingCenter.Subscribe<INorrotecApplication>(this, "PointsChanged", OnPointsChanged);
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "MissionsRetrieved");
                // The async lambda lets OnMissionsRetrieved's task be awaited inside the message
                // callback.
                MessagingCenter.Subscribe<INorrotecApplication>(this, "MissionsRetrieved", async (application) => await OnMissionsRetrieved(application));
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "ActiveTilesCountChanged");
                MessagingCenter.Subscribe<INorrotecApplication>(this, "ActiveTilesCountChanged", OnActiveTilesCountChanged);

                // The null-conditional Kind is null when CurrentPagePosition is out of range, and
                // then no tab-specific work runs.
                switch (CurrentDashboardItem?.Kind)
                {
                    case DashboardPageKind.Play:
                        GameBoardViewModel.OnAppear();
                        // Not awaited, so TrackEmptyGameboardState below may read the user status
                        // before the refresh finishes.
                        ApplyUserStatusDependentUI();
                        TrackEmptyGameboardState();
                        break;
                    case DashboardPageKind.ToDo:
                        ToDoViewModel.OnAppear();
                        break;
                    case DashboardPageKind.Redeem:
                        // Started without awaiting, as in ChangeTab.
                        RedeemViewModel.OnAppearInTabAsync();
                        break;
                }
                
                // Passing false sets the points value directly, with no count-up animation.
                ApplyVisualPoints(pointsChanged: false);
                ApplyNotificationDots();

                LaunchInternalAppAnnouncementParallel();

                // The welcome popup shows only once per view model, on the first appear after
                // registration.
                if (_showWelcomePopup)
                {
                    var welcomePopupViewModel = new WelcomePopupViewModel(Navigation);
                    var popup = new WelcomePopup(welcomePopupViewModel);
                    // Not awaited. The flag is cleared right after the push starts, so a later
                    // appear does not show the popup again.
                    PopupNavigation.Instance.PushAsync(popup);
                    _showWelcomePopup = false;
                }

                // The persona fetch only happens when the Actions tab is current on appear.
                if (CurrentDashboardItem?.Kind == DashboardPageKind.Play)
                {
                    // The response may be null, and then the gamified state and the fragments are
                    // left as they are.
                    PersonaUserData responseData = await API.Application.FetchPersonaUserDataAsync();
                    if (responseData != null)
                    {
                        IsGamifiedRewardsEnabled = responseData.IsGamifiedRewardsEnabled;
                        // With gamified rewards on, the last fragment is swapped for a
                        // RewardsOverviewFragment that reuses the same DashboardItem, and the
                        // collection is replaced so bindings pick up the new list. The swap runs
                        // on every appear while the Actions tab is current.
                        if (responseData.IsGamifiedRewardsEnabled && DashboardItems != null && DashboardItems.Count > 0)
                        {
                            PersonaCurrentLoginStreak = responseData.CurrentLoginStreak;
                            PersonaTapsCount = responseData.TotalTaps;
                            List<DashboardFragment> currentDashboardItems = DashboardItems.ToList();
                            // Last() picks the third fragment. On a later appear this is already
                            // the RewardsOverviewFragment from the previous swap, so the same
                            // DashboardItem is wrapped again in a new fragment.
                            DashboardFragment rewardsFragment = currentDashboardItems.Last();
                            // This literal is not localized, unlike the names set in InitializeUI.
                            rewardsFragment.DashboardItem.Name = "Rewards";
                            RewardsOverviewFragment rewardsOverviewFrag = new RewardsOverviewFragment(rewardsFragment.DashboardItem);
                            currentDashboardItems.Remove(rewardsFragment);
                            currentDashboardItems.Add(rewardsOverviewFrag);
                            DashboardItems = new ObservableCollection<DashboardFragment>(currentDashboardItems);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Reports the number of available actions to Segment whenever the application signals a
        /// tile count change. A null tile list is reported as zero.
        /// </summary>
        private void OnActiveTilesCountChanged(INorrotecApplication obj)
        {
            ExecuteMethod("OnActiveTilesCountChanged", () =>
            {
                var count = 0;
                if (GameBoardViewModel.AllTiles != null)
                {
                    // Only tiles that are not complete, not blank and visible count as available.
                    // The same filter is used in ChangeTab so both analytics events agree.
                    count = GameBoardViewModel.AllTiles.Where(x => !x.Complete && !x.Blank && x.IsVisible).Count();
                }
                API.SegmentAnalytics.TrackDashboardViewed(availableActionsCount: count);
            });
        }

        /// <summary>
        /// Reports only when the board is empty. For example, an incomplete profile with approved
        /// status reports the profile-prompt screen. An incomplete profile with requested status,
        /// or a complete profile with any status, reports the plain empty screen.
        /// </summary>
        public void TrackEmptyGameboardState()
        {
            ExecuteMethod("TrackEmptyGameboardState", () =>
            {
                if (GameBoardViewModel.IsEmpty)
                {
                    if (ProfileState == ProfileState.incomplete && VerificationStatus == VerificationStatus.approved) API.Analytics.TrackScreenView("Dashboard Profile Prompt");
                    else API.Analytics.TrackScreenView("Dashboard Empty");
                }
            });
        }

        public override void OnDisappear()
        {
            ExecuteMethod("OnDisappear", () =>
            {
                base.OnDisappear();
                // ActiveTilesCountChanged is not unsubscribed here, so its analytics handler keeps
                // firing while the page is hidden.
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PointsChanged");
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "MissionsRetrieved");
                GameBoardViewModel.OnDisappear();
            });
        }

        protected void TrackProfilePromptLinkClicked()
        {
            ExecuteMethod("TrackProfilePromptLinkClicked", () =>
            {
                API.Analytics.TrackEvent("dashboard", "link", "profile prompt");
            });
        }

        protected void TrackVerifyPromptLinkClicked()
        {
            ExecuteMethod("TrackVerifyPromptLinkClicked", () =>
            {
                API.Analytics.TrackEvent("dashboard", "link", "verify prompt");
            });
        }

        /// <summary>
        /// Tracks the sign-out on both analytics services before EndSession runs with view-platform
        /// notification and redirect turned on.
        /// </summary>
        public void Logout()
        {
            ExecuteMethod("Logout", () =>
            {
                API.Analytics.TrackEvent("navigation", "tap", "sign out");
                API.SegmentAnalytics.TrackEvent("Signed Out");
                API.Application.EndSession(notifyViewPlatform: true, redirect: true);
            });
        }

        /// <summary>
        /// Subscribed in NavigateToVerificationChoiceAsync. This handler and the manual one below
        /// only stop the game board visual's animation.
        /// </summary>
        public void OnInstantVerificationCompleted(INorrotecApplication app)
        {
            ExecuteMethodAsync("OnInstantVerificationCompleted", async () =>
            {
                GameBoardViewModel.Visual.StopAnimation();
            });
        }

        public void OnManualVerificationCompleted(INorrotecApplication app)
        {
            ExecuteMethodAsync("OnManualVerificationCompleted", async () =>
            {
                GameBoardViewModel.Visual.StopAnimation();
            });
        }

        /// <summary>
        /// Hides the banner before pushing the verification choice page. The disappear animation is
        /// not awaited, so the push starts without waiting for it.
        /// </summary>
        protected Task NavigateToVerificationChoiceAsync()
        {
            return ExecuteMethodAsync("NavigateToVerificationChoiceAsync", () =>
            {
                // The completion handlers are re-registered with unsubscribe-first, so repeat
                // visits to the choice page add no duplicate handlers.
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "InstantVerificationCompleted");
                MessagingCenter.Subscribe<INorrotecApplication>(this, "InstantVerificationCompleted", OnInstantVerificationCompleted);
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "ManualVerificationCompleted");
                MessagingCenter.Subscribe<INorrotecApplication>(this, "ManualVerificationCompleted", OnManualVerificationCompleted);

                IsVerifyBannerVisible = false;
                GameBoardViewModel.Visual.AnimateVerifyBannerDisappear();

                var verifyMethodPage = new VerifyChoicePage();
                return Navigation.PushAsync(verifyMethodPage);
            });
        }

        /// <summary>
        /// Opens the support verification URL in an in-app web view. It is reached from denied, and
        /// from retry_allowed with anything other than exactly one attempt.
        /// </summary>
        protected Task NavigateToVerificationSupportWebAsync()
        {
            return ExecuteMethodAsync("NavigateToVerificationSupportWebAsync", () =>
            {
                var latestSurveyWebView = new WebViewPage(AppAssumptions.URL_SUPPORT_VERIFICATIONS);
                return Navigation.PushAsync(latestSurveyWebView);
            });
        }

        #endregion

        #region COMMANDS

        #region CHANGE TAB COMMAND

        private Command<int> _changeTabCommand;
        /// <summary>
        /// Each command is created on first read and cached in its backing field, so bindings
        /// always get the same instance.
        /// </summary>
        public Command<int> ChangeTabCommand => _changeTabCommand ?? (_changeTabCommand = new Command<int>(ChangeTab));
        public void ChangeTab(int tab)
        {
            ExecuteMethod("ChangeTab", () =>
            {
                // Tab indexes 0, 1 and 2 map to the Actions, In Progress and Rewards positions in
                // DashboardItems. Any other value dims every tab and hides every pill.
                CurrentPagePosition = tab;
                Tab1Opacity = tab == 0 ? 1.0 : 0.5;
                Tab2Opacity = tab == 1 ? 1.0 : 0.5;
                Tab3Opacity = tab == 2 ? 1.0 : 0.5;
                Tab1PillOpacity = tab == 0 ? 1.0 : 0.0;
                Tab2PillOpacity = tab == 1 ? 1.0 : 0.0;
                Tab3PillOpacity = tab == 2 ? 1.0 : 0.0;
                // The tab kind is read after CurrentPagePosition is updated, so it reflects the
                // newly selected tab.
                switch (CurrentDashboardItem?.Kind)
                {
                    case DashboardPageKind.Play:
                        GameBoardViewModel.OnAppearedInTab();
                        var count = 0;
                        if (GameBoardViewModel.AllTiles != null)
                        {
                            // Uses the same available-action filter as OnActiveTilesCountChanged.
                            count = GameBoardViewModel.AllTiles.Where(x => !x.Complete && !x.Blank && x.IsVisible).Count();
                        }
                        API.SegmentAnalytics.TrackDashboardViewed(availableActionsCount: count);
                        // Not awaited, as in OnAppear. The throttle in EnsureUserUpToDate stops
                        // rapid tab switches from refreshing the user each time.
                        ApplyUserStatusDependentUI();
                        break;
                    // InitializeUI does not create these kinds, and they need no work here.
                    case DashboardPageKind.Invite:
                    case DashboardPageKind.Notifications:
                        break;
                    case DashboardPageKind.ToDo:
                        ToDoViewModel.OnAppearInTab();
                        break;
                    case DashboardPageKind.Redeem:
                        RedeemViewModel.OnAppearInTabAsync();
                        break;
                }
            });
        }

        #endregion

        #region SHOW MENU COMMAND

        private Command _showMenuCommand;
        public Command ShowMenuCommand => _showMenuCommand ?? (_showMenuCommand = new Command(async () => { await ShowMenu(); }));
        public Task ShowMenu()
        {
            return ExecuteMethodAsync("ShowMenu", async () =>
            {
                // Opens the menu in its settings mode on the main navigation stack.
                var menuPage = new MenuPage(MenuViewModelKind.Settings);
                await Navigation.PushAsync(menuPage);
            });
        }

        #endregion

        #region SHOW MISSION FEED COMMAND

        private Command _showActivityCommand;
        public Command ShowActivityCommand => _showActivityCommand ?? (_showActivityCommand = new Command(async () => { await ShowActivity(); }));
        public Task ShowActivity()
        {
            return ExecuteFunction<Task>("ShowActivity", () =>
            {
                // Outside production this opens the verification-finished page instead of the
                // activity feed.
                return (!AppAssumptions.IsProduction) ? Navigation.PushAsync(new VerifyFinishedPage()) : Navigation.PushAsync(new ActivityPage());
            });
        }

        #endregion

        #region SHOW VERIFIY COMMAND

        private Command _onVerifyTappedCommand;
        public Command OnVerifyTappedCommand => _onVerifyTappedCommand ?? (_onVerifyTappedCommand = new Command(async () => { await OnVerifyTapped(); }));
        /// <summary>
        /// Routes a tap on the banner, or the close of the get-verified popup, by the live status.
        /// Approved, quarantined and any other unlisted status do nothing.
        /// </summary>
        public Task OnVerifyTapped()
        {
            return ExecuteMethodAsync("OnVerifyTapped", async () =>
            {
                switch (VerificationStatus)
                {
                    // approving hides and disables the banner until ApplyVerificationBanner sees a
                    // new status.
                    case VerificationStatus.approving:
                        await GameBoardViewModel.Visual.AnimateVerifyBannerDisappear();
                        IsVerifyBannerVisible = false;
                        IsVerifyBannerDisabled = true;
                        break;
                    case VerificationStatus.retry_allowed:
                        // Only exactly one attempt allows choosing a method again. Null or larger
                        // counts go to the support page.
                        if (VerificationAttempts != null && VerificationAttempts == 1)
                        {
                            await NavigateToVerificationChoiceAsync();
                        }
                        else
                        {
                            await NavigateToVerificationSupportWebAsync();
                        }
                        break;
                    case VerificationStatus.denied:
                        await NavigateToVerificationSupportWebAsync();
                        break;
                    // not_verified and error both go to the method choice page, which also
                    // subscribes the completion handlers.
                    case VerificationStatus.not_verified:
                    case VerificationStatus.error:
                        await NavigateToVerificationChoiceAsync();
                        break;
                    // requested is treated like approving: tapping hides the banner and
                    // disables it until ApplyVerificationBanner sees a new status and re-enables
                    // it.
                    case VerificationStatus.requested:
                        await GameBoardViewModel.Visual.AnimateVerifyBannerDisappear();
                        IsVerifyBannerVisible = false;
                        IsVerifyBannerDisabled = true;
                        break;
                }
            });
        }

        #endregion

        #region PUSH PERMISSION COMMAND

        Command _emptyDashboardPromptForPushPermissionsCommand;
        public Command EmptyDashboardPromptForPushPermissionsCommand => _emptyDashboardPromptForPushPermissionsCommand ?? (_emptyDashboardPromptForPushPermissionsCommand = new Command(EmptyDashboardPromptForPushPermissions));
        /// <summary>
        /// Each one-shot handler removes only its own subscription on its first message, so a
        /// granted or a denied response is handled once. Neither handler does any other work.
        /// </summary>
        protected void EmptyDashboardPromptForPushPermissions()
        {
            ExecuteMethod("EmptyDashboardPromptForPushPermissions", () =>
            {
                // Set a callback for any future permission request responses
                MessagingCenter.Subscribe<INorrotecApplication>(this, "PushNotificationGranted", (application) =>
                {
                    MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");
                });
                MessagingCenter.Subscribe<INorrotecApplication>(this, "PushNotificationDenied", (application) =>
                {
                    MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");
                });
                // Starts the platform registration. The answer arrives later through the two
                // messages subscribed above.
                API.ViewPlatform.RegisterForPushNotifications();
                // The prompted flag is set before the background is re-applied, so the push prompt
                // is replaced right away.
                AppPreferencesUtility.SetHasPromptedForPushNotifications();
                ApplyEmptyDashboardBackground();
            });
        }

        #endregion

        #region LEARN MORE

        Command _emptyDashboardLearnMoreCommand;
        public Command EmptyDashboardLearnMoreCommand => _emptyDashboardLearnMoreCommand ?? (_emptyDashboardLearnMoreCommand = new Command(async () => { await EmptyDashboardLearnMore(); }));
        protected Task EmptyDashboardLearnMore()
        {
            return ExecuteMethodAsync("EmptyDashboardLearnMore", async () =>
            {
                // The popup is built from the three general learn-more texts.
                var learnMorePopup = new DashboardLearnMorePopup(Text_LearnMore_Title, Text_LearnMore_Body1, Text_LearnMore_Body2);
                await PopupNavigation.Instance.PushAsync(learnMorePopup);
            });
        }

        #endregion

        #region SHOW PROFILE COMMAND

        Command _emptyDashboardShowProfileCommand;
        public Command EmptyDashboardShowProfileCommand => _emptyDashboardShowProfileCommand ?? (_emptyDashboardShowProfileCommand = new Command(async () => { await EmptyDashboardShowProfile(); }));
        protected Task EmptyDashboardShowProfile()
        {
            return ExecuteMethodAsync("EmptyDashboardShowProfile", async () =>
            {
                // The click is tracked before the profile intro page is pushed.
                TrackProfilePromptLinkClicked();
                var profileIntroPage = new ProfileIntroPage();
                await Navigation.PushAsync(profileIntroPage);
            });
        }

        #endregion

        #region MAYBE LATER COMMAND

        Command _skipPushPermissionCommand;
        public Command SkipPushPermissionCommand => _skipPushPermissionCommand ?? (_skipPushPermissionCommand = new Command(SkipPushPermission));
        /// <summary>
        /// Sets the same prompted flag as accepting does. After either path,
        /// ApplyEmptyDashboardBackground moves on to the profile or all-clear state.
        /// </summary>
        private void SkipPushPermission()
        {
            ExecuteMethod("SkipPushPermission", () =>
            {
                AppPreferencesUtility.SetHasPromptedForPushNotifications();
                ApplyEmptyDashboardBackground();
            });
        }

        #endregion

        #endregion

        #region CALLBACKS

        private Task OnMissionsRetrieved(INorrotecApplication application)
        {
            return ExecuteMethodAsync("OnMissionsRetrieved", async () =>
            {
                // The dot update and deep-link handoff run on the UI thread because they touch
                // bound properties and navigation.
                await Device.InvokeOnMainThreadAsync(() =>
                {
                    ApplyNotificationDots();

                    // A pending deep link is processed only once missions are loaded, and not
                    // while another deep link is being processed.
                    if (API.Application.DeepLinkResult != null && !API.Application.IsDeepLinkProcessing)
                    {
                        // Handing the deep link to the app waits for missions, so a link that
                        // targets a mission can find it.
                        var app = Application.Current as MainApp;
                        return app?.ProcessDeepLink(API.Application.DeepLinkResult);
                    }

                    return Task.CompletedTask;
                });
            });
        }

        /// <summary>
        /// Subscribed on appear and dropped on disappear. It animates the display to the new
        /// balance.
        /// </summary>
        protected void OnPointsChanged(INorrotecApplication application)
        {
            ExecuteMethod("OnPointsChanged", () =>
            {
                ApplyVisualPoints(pointsChanged: true);
            });
        }

        /// <summary>
        /// The balance is read from the local database user, not from the API user. For example,
        /// with tutorial_status 1, tutorial_points 50 and current_points 900, 50 is shown. With
        /// tutorial_status 0, 900 is shown.
        /// </summary>
        protected void ApplyVisualPoints(bool pointsChanged)
        {
            ExecuteMethodOrSkip(nameof(ApplyVisualPoints), () =>
            {
                // We query the DB directly because of edge case where user is sent to the dashboard before app attempts to fetch it
                using (INorrotecDatabase database = API.GetDatabase())
                {
                    // The user record is used without a null check, so a stored user row must
                    // exist when this runs.
                    var user = database.GetUser();
                    var points = user.current_points;
                    // When tutorial_status is 1 the tutorial point balance is shown instead of
                    // current_points; any other value shows the real balance.
                    if (user.tutorial_status == 1)
                    {
                        points = user.tutorial_points;
                    }

                    if (!pointsChanged)
                    {
                        // On appear the value is set directly, so the display does not animate
                        // from an old number.
                        Visual.EnsurePointsSet(points);
                    }
                    else
                    {
                        Visual.AnimateDashboardPoints(points);
                        // The final EnsurePointsSet runs 150 ms later, after the animation's own
                        // delay, so the shown value ends on the exact total even if the animation
                        // is cut short. Task.Run leaves the calling thread free, and
                        // BeginInvokeOnMainThread moves the visual update back to the UI thread.
                        Task.Run(async () =>
                        {
                            await Task.Delay(150); // the visual animation also has a delay

                            BeginInvokeOnMainThread(() =>
                            {
                                Visual.EnsurePointsSet(points);
                            });
                        });
                    }
                }
            });
        }

        #endregion
    }
}
