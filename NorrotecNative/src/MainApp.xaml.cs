/*
 * Hosts the Xamarin.Forms Application that builds the app's shared services, picks the first page
 * and routes incoming deep links. The constructor creates one NorrotecApplication and hands it to
 * both analytics wrappers. OnStart then sets the environment mode, starts analytics and crash
 * reporting, identifies a signed-in user, and sets MainPage to SMS verification, the dashboard or
 * onboarding. ProcessDeepLink stores each incoming DeepLinkResult on API.Application, guarded by
 * its IsDeepLinkProcessing flag. It then switches dashboard tabs, pushes menu or login pages, or
 * asks for confirmation before leaving certain pages. The confirm and deny callbacks, and the
 * helpers they call, read that stored result later and set it back to null when they finish.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Norrotec.Native.APP;
using Norrotec.Native.APP.Implementation;
using Norrotec.Native.App;
using Norrotec.Native.App.Implementation;
using Norrotec.Native.Core;
using Norrotec.Native.Core.AppPreferences;
using Norrotec.Native.Models;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Modals;
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.Actions;
using Norrotec.Native.Pages.Onboarding;
using Norrotec.Native.Pages.Profile;
using Norrotec.Native.Pages.Redeem;
using Norrotec.Native.Pages.Referrals;
using Norrotec.Native.Pages.Registration;
using Norrotec.Native.Pages.Survey;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;

namespace Norrotec.Native
{
    /// <summary>
    /// Main entry point on the whole Xamarin.Forms app. Useful for startup and
    /// shutdown operation as well.
    /// </summary>
    public partial class MainApp : Application
    {
        /// <summary>
        /// Main constructor.
        /// </summary>
        /// <param name="viewPlatform">View platform.</param>
        /// <param name="appsFlyerAnalytics">AppsFlyer interface.</param>
        public MainApp(IViewPlatform viewPlatform, IAppsFlyerAnalytics appsFlyerAnalytics, INorrotecAppRating appRating, IAppleSignInService appleSignInService)
        {
            // Loads the XAML part of this partial class; it runs before any service is built.
            InitializeComponent();

            // One NorrotecApplication instance is shared: it is passed to NorrotecAnalytics, to
            // NorrotecSegmentAnalytics and to the NorrotecApplication property, so all three act
            // on the same object.
            var app = new NorrotecApplication();
            this.API = new NorrotecAPI();
            this.ViewPlatform = viewPlatform;
            this.NorrotecCloud = new NorrotecCloud();
            this.Analytics = new NorrotecAnalytics(app, appsFlyerAnalytics);
            // The platform rating service is wrapped in NorrotecAppRating and exposed through the
            // AppRating property.
            this.AppRating = new NorrotecAppRating(appRating);
            this.NorrotecApplication = app;
            this.AppleSignInService = appleSignInService;

            // SegmentAnalytics is only constructed here; its Initialize call waits until OnStart.
            this.SegmentAnalytics = new NorrotecSegmentAnalytics(app);
        }

        /// <summary>
        /// Main API interface.
        /// </summary>
        public NorrotecAPI API
        {
            get;
            protected set;
        }

        /// <summary>
        /// The app object.
        /// </summary>
        public NorrotecApplication NorrotecApplication
        {
            // The constructor gives this property the same instance the analytics wrappers hold.
            // Replacing it through the protected setter would leave those wrappers on the old
            // instance.
            get;
            protected set;
        }

        /// <summary>
        /// The cloud interface.
        /// </summary>
        public NorrotecCloud NorrotecCloud
        {
            get;
            protected set;
        }

        /// <summary>
        /// Platform for OS based functions.
        /// </summary>
        public IViewPlatform ViewPlatform
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the analytics.
        /// </summary>
        /// <value>The analytics.</value>
        public INorrotecAnalytics Analytics
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the SegmentAnalytics.
        /// </summary>
        /// <value>The Segment Analytics.</value>
        public INorrotecSegmentAnalytics SegmentAnalytics
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the app rating.
        /// </summary>
        /// <value>The app rating.</value>
        public INorrotecAppRating AppRating
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the AppleSignIn service instance.
        /// </summary>
        public IAppleSignInService AppleSignInService
        {
            get;
            protected set;
        }

        #region System Events, Notifications, and Overrides
        protected override void OnStart()
        {
            CoreUtility.ExecuteMethod("MainApp.OnStart",
            () =>
            {
                // Production mode is set first, so every later step in OnStart runs after the
                // environment mode is fixed from stored preferences.
                AppAssumptions.SetProductionMode(AppPreferencesUtility.IsProductionEnvironment());
                this.SegmentAnalytics.Initialize();
                this.NorrotecApplication.OnStart();

                // NOTE: OnStart happens after first run, but does not happen after returning from background. 
                // Take care in your OnSleep handling that is it always called when the user
                // doesn't terminate.

                #region AppCenter setup
                Microsoft.AppCenter.AppCenter.Start(
                     "android=" + AppAssumptions.APPCENTER_ANDROID_SECRET +
                     ";ios=" + AppAssumptions.APPCENTER_IOS_SECRET,
                     typeof(Crashes));
                #endregion

                #region Entry Navigation
                // Navigate to appropriate first page.
                if (this.NorrotecApplication.CurrentUser != null)
                {
                    // Also let user in an in local storage to help with crash report bug.
                    var uid = this.NorrotecApplication.CurrentUser.user_id.ToString();

                    // The same user id string goes to SegmentAnalytics, to API.BrazeAnalytics and
                    // to AppCenter, so all three report under one id. The null second argument
                    // passes no extra traits.
                    SegmentAnalytics.Identify(uid, null);

                    this.API.BrazeAnalytics.ChangeUser(uid);
                    
                    Microsoft.AppCenter.AppCenter.SetUserId(uid);

                    // A stored flag that SMS verification was started sends a signed-in user back
                    // to the verification page instead of the dashboard. With no current user the
                    // flag is never checked.
                    if (AppPreferencesUtility.GetHasStartedSmsVerification())
                    {
                        this.NavigateToSmsVerification();
                    }
                    else
                    {
                        // NavigateToHome is called with its default, so isNewUserFromRegistration
                        // is false for a returning user.
                        this.NavigateToHome();
                    }
                }
                else
                {
                    // No stored current user means onboarding, whatever the SMS flag holds.
                    this.NavigateToOnboarding();
                }
                #endregion
            });
        }

        protected override void OnSleep()
        {
            CoreUtility.ExecuteMethod("MainApp.OnSleep",
            () =>
            {
                // The app object's OnSleep runs before SegmentAnalytics.Flush, so anything
                // recorded while going to sleep is in the queue when it is flushed.
                this.NorrotecApplication.OnSleep();
                SegmentAnalytics.Flush();
            });
        }

        protected override void OnResume()
        {
            CoreUtility.ExecuteMethod("MainApp.OnResume",
            () =>
            {
                // Only the app object is told. OnStart's analytics setup, user identification and
                // entry navigation do not run again on resume.
                this.NorrotecApplication.OnResume();
            });
        }

        #endregion // System Events and Overrides

        #region App Navigation

        /// <summary>
        /// Navigates to onboarding.
        /// </summary>
        public void NavigateToOnboarding()
        {
            // Each Navigate method replaces MainPage with a new NavigationPage, discarding the
            // whole previous navigation stack rather than pushing onto it.
            CoreUtility.ExecuteMethod("MainApp.NavigateToOnboarding",
              () =>
              {
                  // Onboarding.
                  this.MainPage = new NavigationPage(new OnboardingPage());
              });
        }

        /// <summary>
        /// Navigates to login.
        /// </summary>
        public void NavigateToLogin()
        {
            // Builds the same OnboardingPage root as NavigateToOnboarding; the only difference is
            // the white bar text colour.
            CoreUtility.ExecuteMethod("MainApp.NavigateToLogin",
              () =>
              {
                  // Onboarding.
                  var newNavigatorPage = new NavigationPage(new OnboardingPage())
                  {
                      BarTextColor = Color.White
                  };
                  this.MainPage = newNavigatorPage;
              });
        }

        /// <summary>
        /// Navigates to home.
        /// </summary>
        /// <param name="isNewUserFromRegistration">Whether the user has just registered.</param>
        public void NavigateToHome(bool isNewUserFromRegistration = false)
        {
            CoreUtility.ExecuteMethod("MainApp.NavigateToHome",
            () =>
            {
                // The flag is forwarded to DashboardPage unchanged; OnStart always passes false
                // here.
                this.MainPage = new NavigationPage(new DashboardPage(isNewUserFromRegistration));
            });
        }

        /// <summary>
        /// Processes the push notification data.
        /// </summary>
        /// <param name="pushData">Push data.</param>
        public void ProcessPushNotification(PushNotificationData pushData)
        {
            CoreUtility.ExecuteMethod("MainApp.ProcessPushNotification",
              () =>
              {
              });
        }

        /// <summary>
        /// Navigates to the page to enter a Phone Sms Verification Key
        /// </summary>
        public void NavigateToSmsVerification()
        {
            // Used from OnStart when the stored SMS-verification flag is set; it replaces MainPage
            // like the other navigation methods.
            CoreUtility.ExecuteMethod("MainApp.NavigateToSmsVerification",
              () =>
              {
                  // Verification
                  this.MainPage = new NavigationPage(new SMSVerificationPage());
              });
        }

        /// <summary>
        /// Processes the deep link data
        /// </summary>
        /// <param name="result">Deep link data.</param>
        public Task ProcessDeepLink(DeepLinkResult result)
        {
            // Unlike the other methods here, it runs through CoreUtility.ExecuteMethodOnUIAsync,
            // and its returned Task lets the caller await the whole deep-link handling.
            return CoreUtility.ExecuteMethodOnUIAsync("MainApp.ProcessDeepLink",
            async () =>
            {
                try
                {
                    // Reentrancy guard: while one link is being handled, a second call does
                    // nothing, and its result is neither stored nor queued.
                    if(this.API.Application.IsDeepLinkProcessing == false)
                    {
                        this.API.Application.IsDeepLinkProcessing = true;

                        // Captured before anything changes. Later it decides whether a dashboard
                        // link is cleared after handling and whether the other-pages route is
                        // taken at all.
                        bool hasCurrentUser = this.API.Application.CurrentUser != null;

                        // Stored on the shared application object because the confirmation
                        // callbacks run after this method returns, and they read the link from
                        // here, not from the result parameter.
                        this.API.Application.DeepLinkResult = result;

                        // Check the current page that we are on. If we're on the start page of the app, then manually go to the
                        // page that the deeplink wants to. Otherwise, prompt the user with a confirmation to leave the current page.

                        bool isValidProcessing = result.DeepLinkValue == "inprogress" || result.DeepLinkValue == "rewards" || result.DeepLinkValue == "rewardsgiftcards" || result.DeepLinkValue == "rewardsoverview" || result.DeepLinkValue == "dashboard" || result.DeepLinkValue == "verification";

                        // isValidProcessing covers the six values that map to a dashboard tab or
                        // action. Everything below needs a MainPage; with none, the link stays
                        // stored and only the flag is reset.
                        if (this.MainPage != null)
                        {
                            var currentPage = this.MainPage;
                            // A NavigationPage is unwrapped to its CurrentPage, the top of its
                            // stack, so the page checks below test what the user actually sees.
                            if (currentPage is NavigationPage navPage)
                            {
                                currentPage = navPage.CurrentPage;
                            }

                            var bindingContext = this.MainPage.GetBindingContextAsBaseViewModel();

                            // These action, preroll, modal, survey-start and profile-form pages
                            // get a leave confirmation. From any other page the link is followed
                            // without asking.
                            var isValidCurrentPageToProcessDeepLinkToOtherPages = currentPage is ActionMultipleChoicePage ||
                                currentPage is ActionOpenEndedPage ||
                                currentPage is ActionGridScalePage ||
                                currentPage is ActionGridRankPage ||
                                currentPage is ActionPhotoAcquisitionPage ||
                                currentPage is PrerollPage || 
                                currentPage is ViewLinkModal ||
                                currentPage is ViewPhotoModal ||
                                currentPage is SurveyStartPage ||
                                currentPage is ProfileFormShellPage;

                            if (isValidProcessing == true)
                            {
                                // Find the Dashboard in the navigation stack and switch to the desired tab.
                                if (bindingContext?.Navigation.NavigationStack.FirstOrDefault((t) => t is DashboardPage) is DashboardPage currDash)
                                {                            
                                    // Reached only when a DashboardPage sits in the binding
                                    // context's navigation stack. Otherwise this block does
                                    // nothing, and a signed-out user's link stays stored.
                                    if (currentPage is DashboardPage == false)
                                    {
                                        // On a page that needs confirmation, a popup is pushed
                                        // with the confirm and deny callbacks, and this method
                                        // returns at once. The stored result is then cleared only
                                        // by whichever callback runs.
                                        if(isValidCurrentPageToProcessDeepLinkToOtherPages)
                                        {
                                            var confirmationPopup = new ConfirmationPopup(new DeepLinkLeavePageConfirmationPopupViewModel(bindingContext.Navigation, this.ProcessConfirmLeavePageToDashBoardAsync, this.ProcessDenyLeavePageAsync));
                                            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(confirmationPopup);
                                            return;
                                        }
                                        else
                                        {
                                            // Without a confirmation page the dashboard route runs
                                            // directly. hasCurrentUser then clears the result
                                            // again below, which has no further effect.
                                            await this.ProcessConfirmLeavePageToDashBoardAsync();
                                        }
                                    }
                                    else
                                    {
                                        // The value-to-tab mapping: dashboard is 0, inprogress is
                                        // 1, and rewards, rewardsoverview and rewardsgiftcards are
                                        // 2. The two rewards variants pick their segment before
                                        // the tab switch. This switch must stay in step with the
                                        // one in ProcessConfirmLeavePageToDashBoardAsync.
                                        switch (result.DeepLinkValue)
                                        {
                                            case "inprogress":
                                                {
                                                    currDash.ViewModel.ChangeTab(1);
                                                    break;
                                                }
                                            case "rewards":
                                                {
                                                    currDash.ViewModel.ChangeTab(2);
                                                    break;
                                                }
                                            case "rewardsoverview":
                                                {
                                                    currDash.ViewModel.RedeemViewModel.ShowOverviewSegment();
                                                    currDash.ViewModel.ChangeTab(2);
                                                    break;
                                                }
                                            case "rewardsgiftcards":
                                                {
                                                    currDash.ViewModel.RedeemViewModel.ShowGiftCardSegment();
                                                    currDash.ViewModel.ChangeTab(2);
                                                    break;
                                                }
                                            case "dashboard":
                                                {
                                                    currDash.ViewModel.ChangeTab(0);
                                                    break;
                                                }
                                            case "verification":
                                                {
                                                    // verification switches no tab; it awaits the
                                                    // dashboard's own verify action instead.
                                                    await currDash.ViewModel.OnVerifyTapped();
                                                    break;
                                                }
                                        }
                                    }
                                }

                                // A signed-out user's dashboard link is left stored on
                                // API.Application; only a signed-in user's is cleared here.
                                if (hasCurrentUser)
                                {
                                    this.API.Application.DeepLinkResult = null;
                                }
                            }

                            // support, about and referral are handled for both signed-in and
                            // signed-out users. Nothing happens unless MainPage is a
                            // NavigationPage, and pushes go onto the binding context's navigation.
                            if (result.DeepLinkValue == "support" || result.DeepLinkValue == "about" || result.DeepLinkValue == "referral")
                            {
                                if (this.MainPage is NavigationPage)
                                {
                                    if (result.DeepLinkValue == "support")
                                    {
                                        // The localized menu subhead is looked up with "Support"
                                        // as the fallback text. The page opens the feedback_url
                                        // from the app config with a white arrow close icon.
                                        var pageTitle = this.API.Localize(I18NToken.MenuPage_MenuSubhead_Support, "Support");
                                        var menuHeadSupport = new MenuHead()
                                        {
                                            PageTitle = pageTitle,
                                            CloseColor = CloseIconColor.white,
                                            CloseIcon = CloseIconKind.arrow
                                        };

                                        await bindingContext.Navigation.PushAsync(new MenuWebPage(menuHeadSupport, this.API.Application.AppConfig.feedback_url, "Support"));                                
                                    }

                                    if (result.DeepLinkValue == "about")
                                    {
                                        await bindingContext.Navigation.PushAsync(new MenuPage(Core.MenuViewModelKind.About));
                                    }

                                    // referral acts only when nobody is signed in. For a signed-in
                                    // user it just falls through to the clear below.
                                    if(result.DeepLinkValue == "referral" && this.API.Application.CurrentUser == null)
                                    {
                                        // The referral token is saved to preferences before the
                                        // login page is pushed; true is passed to LoginPage.
                                        AppPreferencesUtility.SetReferralToken(result.ReferralToken);

                                        var loginPage = new LoginPage(true);
                                        await bindingContext.Navigation.PushAsync(loginPage);                                 
                                    }

                                    // Cleared whether or not anything was pushed, so a referral
                                    // link opened while signed in is dropped here.
                                    this.API.Application.DeepLinkResult = null;
                                }
                            }
                            else if (hasCurrentUser == true && isValidProcessing == false)
                            {
                                // Dashboard-tab values are handled above and do not reach this
                                // branch. ProcessDeepLinkToOtherPagesAsync only acts on account, profile, track_referrals
                                // and rewardcard, and clears the result for anything else.
                                if (currentPage is DashboardPage == false)
                                {
                                    // The popup routes confirmation to
                                    // ProcessDeepLinkToOtherPagesAsync. There is no early return
                                    // here, unlike the dashboard branch, but nothing else follows
                                    // before the finally.
                                    if (isValidCurrentPageToProcessDeepLinkToOtherPages)
                                    {
                                        var confirmationPopup = new ConfirmationPopup(new DeepLinkLeavePageConfirmationPopupViewModel(bindingContext.Navigation, this.ProcessDeepLinkToOtherPagesAsync, this.ProcessDenyLeavePageAsync));
                                        await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(confirmationPopup);                                    
                                    }
                                    else
                                    {
                                        await this.ProcessDeepLinkToOtherPagesAsync();
                                    }
                                }
                                else
                                {
                                    await this.ProcessDeepLinkToOtherPagesAsync();
                                }
                            }

                            currentPage = null;
                            bindingContext = null;
                        }
                    }
                }
                finally
                {
                    // Runs on every exit, including the early return after pushing a popup. The
                    // flag is therefore already false while the popup waits, and a new link can
                    // start before the user answers.
                    this.API.Application.IsDeepLinkProcessing = false;
                }
            });
        }

        /// <summary>
        /// Handles account, profile, track_referrals and rewardcard links for a signed-in user. It
        /// first unwinds the current screen, then pushes the target page unless it is already
        /// showing.
        /// </summary>
        protected Task ProcessDeepLinkToOtherPagesAsync()
        {
            return CoreUtility.ExecuteMethodAsync("MainApp.ProcessDeepLinkToOtherPagesAsync",
            async () =>
            {
                // If the current view model is the prerollview model, then close it down first.
                var bindingContext = this.MainPage.GetBindingContextAsBaseViewModel();
                // Preroll and action screens are closed through their view model's Cancel(true),
                // followed by a 500 ms wait; anything else is popped to the navigation root. The
                // order matters because the binding context is read again afterwards.
                if (bindingContext is ActionViewModel<PrerollRouteInfo> prerollViewModel)
                {
                    await prerollViewModel.Cancel(true);
                    await Task.Delay(500);
                }
                else if (bindingContext is ActionViewModel<ActionRouteInfo> actionViewModel)
                {
                    await actionViewModel.Cancel(true);
                    await Task.Delay(500);
                }
                else
                {
                    await this.MainPage.Navigation.PopToRootAsync();
                }

                // Read again because cancelling or popping changed which page, and so which view
                // model, is current.
                bindingContext = this.MainPage.GetBindingContextAsBaseViewModel();

                if (this.API.Application.DeepLinkResult.DeepLinkValue == "account")
                {
                    if ((bindingContext is AccountViewModel) == false)
                    {
                        var accViewModel = new AccountViewModel(bindingContext.Navigation);
                        await bindingContext.Navigation.PushAsync(new MenuPage(Core.MenuViewModelKind.Account));
                    }
                }
                else if (this.API.Application.DeepLinkResult.DeepLinkValue == "profile")
                {
                    var thisUser = this.API.Application.CurrentUser;

                    // A complete profile opens the overview; any other profile_state opens the
                    // intro. Either page is skipped if its view model is already the binding
                    // context.
                    if (thisUser.profile.profile_state == SDK.Models.ProfileState.complete)
                    {
                        if ((bindingContext is ProfileOverviewViewModel) == false)
                        {
                            var profilePage = new ProfileOverviewPage();
                            await bindingContext.Navigation.PushAsync(profilePage);
                        }
                    }
                    else
                    {
                        if ((bindingContext is ProfileIntroViewModel) == false)
                        {

                            var profilePage = new ProfileIntroPage();
                            await bindingContext.Navigation.PushAsync(profilePage);
                        }
                    }

                }
                else if (this.API.Application.DeepLinkResult.DeepLinkValue == "track_referrals")
                {
                    if ((bindingContext is FriendReferralsViewModel) == false)
                    {
                        var friendReferralsPage = new FriendReferralsPage();
                        await bindingContext.Navigation.PushAsync(friendReferralsPage);
                    }
                }
                else if (this.API.Application.DeepLinkResult.DeepLinkValue == "rewardcard")
                {
                    // rewardcard acts only when the unwound screen's binding context is the
                    // dashboard view model. It switches to tab 2 and then tries the checkout,
                    // which reads RewardId from the still-stored result.
                    if (bindingContext is DashboardViewModel dash)
                    {
                        dash.ChangeTab(2);

                        await this.AttemptOpenRewardCheckoutAsync();
                    }
                }

                // Clears the result for every value, including unknown ones that matched no
                // branch. For rewardcard it was already cleared by AttemptOpenRewardCheckoutAsync.
                this.API.Application.DeepLinkResult = null;                
            });
        }

        /// <summary>
        /// Confirm callback for dashboard-tab links: unwinds the current screen the same way as
        /// ProcessDeepLinkToOtherPagesAsync, then applies the stored value to the dashboard.
        /// </summary>
        protected Task ProcessConfirmLeavePageToDashBoardAsync()
        {
            return CoreUtility.ExecuteMethodAsync("MainApp.ProcessConfirmLeavePageToDashBoardAsync",
            async () =>
            {
                // If the current view model is the prerollview model, then close it down first.
                var bindingContext = this.MainPage.GetBindingContextAsBaseViewModel();
                if (bindingContext is ActionViewModel<PrerollRouteInfo> prerollViewModel)
                {
                    await prerollViewModel.Cancel(true);
                    await Task.Delay(500);
                }
                else if (bindingContext is ActionViewModel<ActionRouteInfo> actionViewModel)
                {
                    await actionViewModel.Cancel(true);
                    await Task.Delay(500);
                }
                else
                {
                    await this.MainPage.Navigation.PopToRootAsync();
                }

                // Find the Dashboard page in the navigation stack.
                if (this.MainPage.Navigation.NavigationStack.FirstOrDefault((t) => t is DashboardPage) is DashboardPage currDash)
                {
                    // The DeepLinkResult stored by ProcessDeepLink is read here. The same mapping
                    // applies: dashboard is tab 0, inprogress is 1, and the rewards values are 2.
                    switch (this.API.Application.DeepLinkResult.DeepLinkValue)
                    {
                        case "inprogress":
                            {
                                currDash.ViewModel.ChangeTab(1);
                                break;
                            }
                        case "rewards":
                            {
                                currDash.ViewModel.ChangeTab(2);
                                break;
                            }
                        case "rewardsoverview":
                            {
                                currDash.ViewModel.RedeemViewModel.ShowOverviewSegment();
                                currDash.ViewModel.ChangeTab(2);
                                break;
                            }
                        case "rewardsgiftcards":
                            {
                                currDash.ViewModel.RedeemViewModel.ShowGiftCardSegment();
                                currDash.ViewModel.ChangeTab(2);
                                break;
                            }
                        case "dashboard":
                            {
                                currDash.ViewModel.ChangeTab(0);
                                break;
                            }
                        case "verification":
                            {
                                await currDash.ViewModel.OnVerifyTapped();
                                break;
                            }
                    }

                    // Cleared only when a DashboardPage is found in MainPage's stack. If there is
                    // none, the result stays stored.
                    this.API.Application.DeepLinkResult = null;                                 
                }
            });
        }

        /// <summary>
        /// Opens checkout for the reward named by the stored RewardId, using the DashboardPage
        /// found in MainPage's navigation stack.
        /// </summary>
        protected Task AttemptOpenRewardCheckoutAsync()
        {
            return CoreUtility.ExecuteMethodAsync("MainApp.AttemptOpenRewardCheckoutAsync",
            async () =>
            {
                Guid cardGuid;
                // Example: RewardId "abc" fails Guid.TryParse and goes straight to the
                // card-not-found alert. A well-formed GUID is looked up through the redeem view
                // model first.
                bool tryParse = Guid.TryParse(this.API.Application.DeepLinkResult.RewardId, out cardGuid);

                var dashPage = this.MainPage.Navigation.NavigationStack.FirstOrDefault((t) => t is DashboardPage) as DashboardPage;

                if (tryParse)
                {
                    // The reward id is valid, look up the card.
                    var viewModelCard = await dashPage.ViewModel.RedeemViewModel.GetRedeemCardItemByIdAsync(cardGuid);

                    // A valid GUID that matches no card gets the same not-found alert as an
                    // unparsable id.
                    if (viewModelCard != null)
                    {
                        var rewardCheckoutPage = new RewardCheckoutPage(viewModelCard);
                        await dashPage.Navigation.PushAsync(rewardCheckoutPage);
                    }
                    else
                    {
                        await dashPage.ViewModel.RedeemViewModel.ShowCardNotFoundAlertAsync();
                    }
                }
                else
                {
                    // Card is not found
                    await dashPage.ViewModel.RedeemViewModel.ShowCardNotFoundAlertAsync();
                }

                // The result is cleared after every outcome, so a failed lookup is not retried.
                this.API.Application.DeepLinkResult = null;            
            });
        }

        /// <summary>
        /// Deny callback for both confirmation popups: it only drops the stored link and leaves the
        /// user on the current page.
        /// </summary>
        protected Task ProcessDenyLeavePageAsync()
        {
            return CoreUtility.ExecuteMethodAsync("MainApp.ProcessDenyLeavePageAsync",
            () =>
            {
                this.API.Application.DeepLinkResult = null;

                // The lambda does synchronous work, so it returns an already completed task.
                return Task.CompletedTask;
            });
        }
        #endregion

        /// <summary>
        /// Sends the push token to server.
        /// </summary>
        /// <param name="pushToken">Push token.</param>
        public void SendPushTokenToServer(string pushToken)
        {
            CoreUtility.ExecuteMethod("MainApp.SendPushTokenToServer",
              () =>
              {
                  // FireAndForgetTask starts the send and returns without awaiting it, so
                  // SendPushTokenToServer returns before the token reaches the server.
                  CoreUtility.FireAndForgetTask(() =>
                  {
                      return this.NorrotecApplication.SendPushNotificationTokenAsync(pushToken);
                  });
              });
        }
    }
}
