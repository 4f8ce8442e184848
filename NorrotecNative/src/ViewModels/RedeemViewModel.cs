/*
 * Backs the Redeem tab. It builds a fixed list of redeem fragments once, fills three reward
 * categories from the server each time the tab appears, and builds a second list of persona
 * fragments for members whose persona data enables gamified rewards. A single LearnCard object is
 * shared by the learn fragment and rewritten by LoadLearnCard from the current onboarding and
 * verification status. LoadLearnCard also decides whether that fragment sits at the top of
 * RedeemItems. Card progress comes from the point balance in the local database, recomputed on
 * each load and on each PointsChanged message, which is subscribed in OnAppearInTabAsync and
 * dropped in OnDisappear. Taps on rewards, see-all links and learn-card buttons push pages onto
 * the Navigation stack, and several web pages get an auto-login URL from
 * GenerateMobileLoginUrlAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Norrotec.Native.Modals;
using Norrotec.Native.Pages.Redeem;
using Norrotec.Native.Pages.Verify;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Models.UI.Persona;
using Norrotec.Native.Core;
using Norrotec.Native.Pages.Referrals;
using Xamarin.Forms;
using User = Norrotec.Native.Models.App.User;


namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// View model for the Redeem tab. It owns the list of redeem fragments (learn card, gift cards,
    /// subscriptions, charities, disclaimer) and, for gamified members, a second list of persona
    /// reward fragments. It also routes reward taps according to onboarding and verification
    /// status.
    /// </summary>
    public class RedeemViewModel : BaseViewModel
    {
        /// <summary>
        /// The two segment flags are only changed as a pair by InitializeUI, ShowOverviewSegment
        /// and ShowGiftCardSegment, so at most one of them is true after any of those calls.
        /// </summary>
        private bool _isOverviewSegmentSelected;
        private bool _isGiftCardSegmentSelected;
        private ListView _redeemListView;
        private ObservableCollection<RedeemFragmentItem> _redeemItems;
        private ObservableCollection<PersonaRedeemFragmentItem> _rewardItems;
        /// <summary>
        /// Starts as an empty list rather than null, because InitializeUI hands this same list
        /// reference to the disclaimer fragment. The fragment keeps the list held at that moment,
        /// not later replacements made through the Disclaimers setter.
        /// </summary>
        private List<String> _disclaimers = new List<String>();
        private bool _isUserAllowedToRedeem;
        /// <summary>
        /// Acts as the re-entry guard for LoadOtherCardsAsync. It is true from the start of a
        /// reward load until the persona cards have been assigned.
        /// </summary>
        private bool _isLoadingRewards;
        /// <summary>
        /// Each of the three card collections is replaced with a new instance on every load. The
        /// matching fragment in RedeemItems must then be pointed at the new instance, which the
        /// Assign methods do.
        /// </summary>
        private ObservableCollection<RedeemCardItem> _giftCardItems;
        private ObservableCollection<RedeemCardItem> _subscriptionCardItems;
        private ObservableCollection<RedeemCardItem> _charityCardItems;
        /// <summary>
        /// A single instance is created in InitializeUI and then mutated in place by the Apply card
        /// methods. Both the initial learn fragment and any fragment reinserted by LoadLearnCard
        /// reference this same object.
        /// </summary>
        private LearnCardItem _learnCard;
        /// <summary>
        /// Every command field is created lazily by its property getter on first read. Later reads
        /// return the same Command instance, so a card keeps a stable command reference.
        /// </summary>
        private Command _learnAboutVerificationCommand;
        private Command _verifyYourAccountCommand;
        private Command _reverifyYourAccountCommand;
        private Command _contactObvetixCommand;
        private Command _closeLearnCardCommand;
        private Command _showOverviewSegmentCommand;
        private Command _showGiftCardSegmentCommand;

        /// <summary>
        /// InitializeUI runs last because it reads Text_* properties, creates the LearnCard object
        /// that LoadLearnCard mutates, and needs nothing from the dashboard references.
        /// </summary>
        public RedeemViewModel(INavigation navigation, IDashboardVisual dashboardVisual, DashboardViewModel dashboardViewModel) : base("RedeemViewModel", navigation, "Redeem")
        {
            DashboardVisual = dashboardVisual;
            DashboardViewModel = dashboardViewModel;
            InitializeUI();
        }

        /// <summary>
        /// Set from outside this class. When it is non-null, LoadLearnCard asks it to re-measure
        /// after the learn card changes, so the row height follows the new text.
        /// </summary>
        public DynamicViewCell DynamicViewCell { get; set; }

        #region Static Text Properties

        /// <summary>
        /// Each text getter calls API.Localize with a token and default English text on every read.
        /// Nothing is cached here, so whatever API.Localize returns at that moment is what the view
        /// or card receives.
        /// </summary>
        public String Text_GiftCard_H1 { get { return API.Localize(I18NToken.Redeem_Giftcard_H1, "Gift Cards"); } }

        public String Text_Subscription_H1 { get { return API.Localize(I18NToken.Redeem_Subscription_H1, "Subscriptions"); } }

        public String Text_Charity_H1 { get { return API.Localize(I18NToken.Redeem_Charity_H1, "Charities"); } }

        public String Text_Redeem_SeeAll { get { return API.Localize(I18NToken.Redeem_SeeAll, "SEE ALL"); } }

        public String Text_Reward_Status_Title { get { return API.Localize(I18NToken.Redeem_Reward_Status_Title, "Reward Status"); } }

        public String Text_Reward_Status_Details { get { return API.Localize(I18NToken.Redeem_Reward_Status_Details, "Now you can view and track your gift cards at rewards.example"); } }

        public String Text_Merchant_Disclaimer_H1 { get { return API.Localize(I18NToken.Redeem_Merchant_Disclaimer_H1, "Merchant disclaimers"); } }

        public String Text_Merchant_Disclaimer_P1 { get { return API.Localize(I18NToken.Redeem_Merchant_Disclaimer_P1, "The merchants represented are not sponsors of the rewards or otherwise affiliated with this company.  The logos and other identifying marks attached are trademarks of and owned by each represented company and/or its affiliates.  Please visit each company’s website for additional terms and conditions."); } }

        
        /// <summary>
        /// The five Learn text groups below supply the learn card methods in order: Before goes to
        /// ApplyOnboardingCard, Verify to ApplyNeedsVerificationCard, In_Progress to
        /// ApplyRequestedVerificationCard, Reverify to ApplyTryAgainVerificationCard and
        /// Not_Verified to ApplyDeniedVerificationCard.
        /// </summary>
        public String Text_Learn_Before_H1 { get { return API.Localize(I18NToken.Redeem_Learn_Before_You_Redeem_H1, "Before you can redeem..."); } }

        public String Text_Learn_Before_Body { get { return API.Localize(I18NToken.Redeem_Learn_Before_You_Redeem_Body, "You need to verify your account and gain enough points to unlock rewards and start earning gift cards."); } }

        public String Text_Learn_Before_Button { get { return API.Localize(I18NToken.Redeem_Learn_Before_Button, "LEARN MORE"); } }

        public String Text_Learn_Verify_H1 { get { return API.Localize(I18NToken.Redeem_Learn_Verify_Account_H1, "It's time to get verified!"); } }

        public String Text_Learn_Verify_Body { get { return API.Localize(I18NToken.Redeem_Learn_Verify_Account_Body, "Get more questions and unlock rewards when you verify your account."); } }

        public String Text_Learn_Verify_Button { get { return API.Localize(I18NToken.Redeem_Learn_Verify_Account_Button, "Get verified"); } }

        public String Text_Learn_In_Progress_H1 { get { return API.Localize(I18NToken.Redeem_Learn_In_Progress_H1, "Verification in progress"); } }

        public String Text_Learn_In_Progress_Body { get { return API.Localize(I18NToken.Redeem_Learn_In_Progress_Body, "Your account is currently being verified. We'll let you know when it's complete!"); } }

        public String Text_Learn_In_Progress_Button { get { return API.Localize(I18NToken.Redeem_Learn_In_Progress_Button, "LEARN MORE"); } }

        public String Text_Learn_Reverify_H1 { get { return API.Localize(I18NToken.Redeem_Learn_Reverify_H1, "We couldn't verify your account."); } }

        public String Text_Learn_Reverify_Body { get { return API.Localize(I18NToken.Redeem_Learn_Reverify_Body, "Your account was not verified on your first attempt. Please try again."); } }

        public String Text_Learn_Reverify_Button { get { return API.Localize(I18NToken.Redeem_Learn_Reverify_Button, "TRY AGAIN"); } }

        public String Text_Learn_Not_Verified_H1 { get { return API.Localize(I18NToken.Redeem_Learn_Not_Verified_H1, "Your account was not verified."); } }

        public String Text_Learn_Not_Verified_Body { get { return API.Localize(I18NToken.Redeem_Learn_Not_Verified_Body, "Please contact our team at support@rewards.example for assistance."); } }

        public String Text_Learn_Not_Verified_Button { get { return API.Localize(I18NToken.Redeem_Learn_Not_Verified_Button, "CONTACT US"); } }

        /// <summary>
        /// These title and body pairs are shown by OnRewardTappedAsync. API.Dialogs.Alert is always
        /// called there with the body text first and the title second.
        /// </summary>
        public string Text_Redeem_Title_Error_Not_Available { get { return API.Localize(I18NToken.Redeem_Title_Error_Not_Available, "This redemption option isn't available to you yet."); } }

        public string Text_Redeem_Body_Error_Not_Available { get { return API.Localize(I18NToken.Redeem_Body_Error_Not_Available, "Please keep answering questions to earn more points"); } }

        public string Text_Redeem_Title_Error_Waiting_On_Verify { get { return API.Localize(I18NToken.Redeem_Title_Error_Waiting_On_Verify, "Your account needs to be verified first."); } }

        public string Text_Redeem_Body_Error_Waiting_On_Verify { get { return API.Localize(I18NToken.Redeem_Body_Error_Waiting_On_Verify, "Please wait for the verification process to conclude. After your account is verified, you can redeem eligible rewards."); } }

        public string Text_Redeem_Title_Error_Get_Verified { get { return API.Localize(I18NToken.Redeem_Title_Error_Get_Verified, "You need to verify your account first."); } }

        public string Text_Redeem_Body_Error_Get_Verified { get { return API.Localize(I18NToken.Redeem_Body_Error_Get_Verified, "Follow the prompt at the top of the Redeem page to verify your account. After your account is verified, you can redeem eligible rewards."); } }

        public string Text_Redeem_Title_Error_Denied { get { return API.Localize(I18NToken.Redeem_Title_Error_Denied, "You are not able to redeem this reward."); } }

        public string Text_Redeem_Body_Error_Denied { get { return API.Localize(I18NToken.Redeem_Body_Error_Denied, "Please contact support@rewards.example for further assistance with your account."); } }

        #endregion

        public IDashboardVisual DashboardVisual { get; set; }
        /// <summary>
        /// Used for two things: AssignPersonaDataCardsAsync copies the login streak and tap count
        /// into it, and OnInstantVerificationCompleted asks it to change tabs.
        /// </summary>
        public DashboardViewModel DashboardViewModel { get; set; }
        public IRedeemVisual RedeemVisual { get; set; }

        /// <summary>
        /// Bound by the view to switch between the overview and gift card segments. InitializeUI
        /// starts with the overview flag true and the gift card flag at its default false.
        /// </summary>
        public bool IsOverviewSegmentSelected
        {
            get { return _isOverviewSegmentSelected; }
            set { SetProperty(ref _isOverviewSegmentSelected, value); }
        }

        public bool IsGiftCardSegmentSelected
        {
            get { return _isGiftCardSegmentSelected; }
            set { SetProperty(ref _isGiftCardSegmentSelected, value); }
        }

        public ListView RedeemListView
        {
            get { return _redeemListView; }
            set { SetProperty(ref _redeemListView, value); }
        }

        /// <summary>
        /// Read live from the current user on every access, so status checks always reflect the
        /// latest RefreshUserAsync result.
        /// </summary>
        public VerificationStatus VerificationStatus { get { return API.Application.CurrentUser.verification_status; } }

        /// <summary>
        /// Like VerificationStatus, read from the current user on each access. Every branch in
        /// OnRewardTappedAsync, LoadLearnCard and IsLockVisible therefore sees the status as it is
        /// at that moment.
        /// </summary>
        public OnboardingStatus OnboardingStatus { get { return API.Application.CurrentUser.onboarding_status; } }

        /// <summary>
        /// Nullable. LoadLearnCard treats null the same as any count other than 1 and shows the
        /// contact card for a denial.
        /// </summary>
        public int? VerificationAttempts { get { return API.Application.CurrentUser.verification_attempts; } }

        /// <summary>
        /// Reads the point balance from the local database on every call. Each card calls this two
        /// or three times per refresh, so the numbers always match the stored user at that moment.
        /// </summary>
        public int GetUserPoints()
        {
            // Opens a database handle in a using block, so the handle is disposed on each call
            // before the points are returned. A card build calls this through both percentage
            // helpers and through IsLockVisible's argument, so it opens the database several times
            // per card.
            return ExecuteFunction(nameof(GetUserPoints), () => {
                using (INorrotecDatabase db = API.GetDatabase())
                {
                    User user = db.GetUser();
                    return user.current_points;
                }
            }, null);
        }

        /// <summary>
        /// InitializeUI passes the current list reference into the disclaimer fragment. Assigning a
        /// new list here raises a change for this property but does not repoint that fragment.
        /// </summary>
        public List<String> Disclaimers
        {
            get { return _disclaimers; }
            set { SetProperty(ref _disclaimers, value); }
        }

        /// <summary>
        /// Ordered fragment list for the overview segment. Index 0 is reserved for the learn
        /// fragment whenever it is present, and the category fragments are found by Kind rather
        /// than by position.
        /// </summary>
        public ObservableCollection<RedeemFragmentItem> RedeemItems
        {
            get { return _redeemItems; }
            set { SetProperty(ref _redeemItems, value); }
        }

        /// <summary>
        /// Stays null until AssignPersonaDataCardsAsync finds gamified rewards enabled, and is
        /// replaced by a whole new collection each time that happens.
        /// </summary>
        public ObservableCollection<PersonaRedeemFragmentItem> RewardItems
        {
            get { return _rewardItems; }
            set { SetProperty(ref _rewardItems, value); }
        }

        public bool IsUserAllowedToRedeem
        {
            get { return _isUserAllowedToRedeem; }
            set { SetProperty(ref _isUserAllowedToRedeem, value); }
        }

        /// <summary>
        /// Set and cleared only by LoadOtherCardsAsync. Views bound to it see true across all three
        /// category loads and the persona build.
        /// </summary>
        public bool IsLoadingRewards
        {
            get { return _isLoadingRewards; }
            set { SetProperty(ref _isLoadingRewards, value); }
        }

        /// <summary>
        /// AssignPersonaDataCardsAsync reads this collection to build its thumbnail row.
        /// ApplyPointChangeToRedeemCards walks it to refresh percentages.
        /// </summary>
        public ObservableCollection<RedeemCardItem> GiftCardItems
        {
            get { return _giftCardItems; }
            set { SetProperty(ref _giftCardItems, value); }
        }

        public ObservableCollection<RedeemCardItem> SubscriptionCardItems
        {
            get { return _subscriptionCardItems; }
            set { SetProperty(ref _subscriptionCardItems, value); }
        }

        public ObservableCollection<RedeemCardItem> CharityCardItems
        {
            get { return _charityCardItems; }
            set { SetProperty(ref _charityCardItems, value); }
        }

        /// <summary>
        /// Holds the LearnCardItem that the learn fragment displays. Replacing it would not update
        /// fragments already built with the old reference, so the code mutates it in place instead.
        /// </summary>
        public LearnCardItem LearnCard
        {
            get { return _learnCard; }
            set { SetProperty(ref _learnCard, value); }
        }

        public Command LearnAboutVerificationCommand
        {
            // Bound to the onboarding card and the in-progress card as their button action.
            get { return _learnAboutVerificationCommand ?? (_learnAboutVerificationCommand = new Command(LearnAboutVerification)); }
        }

        protected void LearnAboutVerification()
        {
            ExecuteMethod(nameof(LearnAboutVerification), () => {
                // Opens the verification support page in an in-app web view. The PushAsync task is
                // not awaited, so ExecuteMethod returns before the page is shown.
                WebViewPage page = new WebViewPage(AppAssumptions.URL_SUPPORT_VERIFICATIONS);
                Navigation.PushAsync(page);
            });
        }

        public Command VerifyYourAccountCommand
        {
            // The lambda's parameter is the command parameter and is ignored. The task from
            // VerifyYourAccount is not awaited, so the command returns before navigation finishes.
            get { return _verifyYourAccountCommand ?? (_verifyYourAccountCommand = new Command((async) => { VerifyYourAccount(); })); }
        }

        /// <summary>
        /// Subscribes to the completion message before pushing the verification choice page, so a
        /// completion raised from that flow reaches OnInstantVerificationCompleted.
        /// </summary>
        protected async Task VerifyYourAccount()
        {
            await ExecuteMethodAsync(nameof(VerifyYourAccount), async () => {
                // Unsubscribe first so repeated taps never register the handler twice. A double
                // registration would run CloseLearnCard and the tab switch twice per completion
                // message.
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "InstantVerificationCompleted");
                MessagingCenter.Subscribe<INorrotecApplication>(this, "InstantVerificationCompleted", OnInstantVerificationCompleted);
                VerifyChoicePage page = new VerifyChoicePage();

                // Awaited inside the wrapper, but the command in VerifyYourAccountCommand still
                // does not wait for this whole task.
                await Navigation.PushAsync(page);
            });
        }

        public Command ReverifyYourAccountCommand
        {
            // Same pattern as VerifyYourAccountCommand: the command parameter is ignored and the
            // returned task is not awaited. Bound to the try-again card shown after a first
            // denial.
            get { return _reverifyYourAccountCommand ?? (_reverifyYourAccountCommand = new Command((async) => { ReverifyYourAccount(); })); }
        }

        /// <summary>
        /// Opens the auto-login web page with no redirect, or the support page when a token or API
        /// key is missing.
        /// </summary>
        protected async Task ReverifyYourAccount()
        {
            await ExecuteMethodAsync(nameof(ReverifyYourAccount), async () => {
                // string.Empty selects the two-placeholder format in GenerateMobileLoginUrlAsync.
                string url = await GenerateMobileLoginUrlAsync(string.Empty);
                WebViewPage page = new WebViewPage(url);
                await Navigation.PushAsync(page);
            });
        }

        public Command ContactObvetixCommand
        {
            // Bound to the denied card's button, which is shown for attempted status and for
            // denials other than a first attempt.
            get { return _contactObvetixCommand ?? (_contactObvetixCommand = new Command(ContactObvetix)); }
        }

        /// <summary>
        /// Opens the same support URL as LearnAboutVerification and does not await the push.
        /// </summary>
        protected void ContactObvetix()
        {
            ExecuteMethod(nameof(ContactObvetix), () => {
                WebViewPage page = new WebViewPage(AppAssumptions.URL_SUPPORT_VERIFICATIONS);
                Navigation.PushAsync(page);
            });
        }

        public Command CloseLearnCardCommand
        {
            // Assigned as CloseCardCommand only by ApplyRequestedVerificationCard, so the
            // in-progress card is the one the user can dismiss.
            get { return _closeLearnCardCommand ?? (_closeLearnCardCommand = new Command(CloseLearnCard)); }
        }

        /// <summary>
        /// Also called from OnInstantVerificationCompleted. A removed fragment is not gone for
        /// good: the next LoadLearnCard reinserts it at index 0 unless the user is approved by
        /// then.
        /// </summary>
        protected void CloseLearnCard()
        {
            ExecuteMethod(nameof(CloseLearnCard), () => {
                // Hide the card and also drop its fragment. Hiding alone would leave an empty row
                // in the list.
                LearnCard.IsCardVisible = false;
                // Looks the fragment up by Kind because its index can change. When it is already
                // absent, the null check turns the call into a no-op apart from the visibility
                // flag.
                RedeemFragmentItem learnFragment = RedeemItems.FirstOrDefault(t => t.Kind == RedeemFragmentKind.learn);
                if (learnFragment != null)
                {
                    RedeemItems.Remove(learnFragment);
                }
            });
        }

        public Command ShowOverviewSegmentCommand
        {
            get { return _showOverviewSegmentCommand ?? (_showOverviewSegmentCommand = new Command(ShowOverviewSegment)); }
        }

        /// <summary>
        /// Sets the gift card flag false before the overview flag true. A view watching both never
        /// sees both true at once during the switch.
        /// </summary>
        public void ShowOverviewSegment()
        {
            ExecuteMethod(nameof(ShowOverviewSegment), () => {
                IsGiftCardSegmentSelected = false;
                IsOverviewSegmentSelected = true;
            });
        }

        public Command ShowGiftCardSegmentCommand
        {
            get { return _showGiftCardSegmentCommand ?? (_showGiftCardSegmentCommand = new Command(ShowGiftCardSegment)); }
        }

        /// <summary>
        /// Used as the tap action for each gift card thumbnail and for the gift card overview's
        /// details link in the persona list, besides this command.
        /// </summary>
        public void ShowGiftCardSegment()
        {
            ExecuteMethod(nameof(ShowGiftCardSegment), () => {
                IsGiftCardSegmentSelected = true;
                IsOverviewSegmentSelected = false;
            });
        }

        /// <summary>
        /// Called with three kinds of argument: string.Empty from ReverifyYourAccount,
        /// AppAssumptions.WEB_REDIRECT_KEY_TAPS from RedirectToTapDetailsOnWeb, and
        /// AppAssumptions.URL_REWARD_STATUS from OnRewardStatusTappedAsync. The token, API key and
        /// redirect fill the format placeholders in that positional order.
        /// </summary>
        protected Task<string> GenerateMobileLoginUrlAsync(string redirectTo)
        {
            return ExecuteFunctionAsync(nameof(GenerateMobileLoginUrlAsync), async () => {
                // Starts from the support page so a missing login token or API key still yields a
                // usable URL instead of a malformed one.
                string url = AppAssumptions.URL_SUPPORT_VERIFICATIONS;
                // Fetched fresh on each call rather than stored, so each web page opened gets its
                // own token.
                string token = await API.Application.GetLoginToken();
                // GetUserApiKey is not defined in this class. Its result only matters here through
                // the empty check below.
                string apiKey = GetUserApiKey();

                // Both values must be non-empty to build the auto-login URL. Otherwise the support
                // URL is returned unchanged.
                if ((!string.IsNullOrEmpty(token)) && (!string.IsNullOrEmpty(apiKey))) {
                    // An empty redirectTo selects the format without a redirect slot.
                    // ReverifyYourAccount relies on this by passing string.Empty.
                    if (!string.IsNullOrEmpty(redirectTo)) {
                        url = string.Format(AppAssumptions.URL_MOBILE_LOGIN_TOKEN_APIKEY_REDIRECT, token, apiKey, redirectTo);
                    } else {
                        url = string.Format(AppAssumptions.URL_MOBILE_LOGIN_TOKEN_APIKEY, token, apiKey);
                    }
                }
                // The result is one of three shapes: the support URL, the login URL without
                // redirect, or the login URL with redirect.
                return url;
            }, null);
        }

        /// <summary>
        /// Runs each time the Redeem tab is shown. The returned task completes only after the
        /// reward and persona loads finish, or right away for that part when a load is already
        /// running.
        /// </summary>
        public Task OnAppearInTabAsync()
        {
            return ExecuteMethodAsync(nameof(OnAppearInTabAsync), async () => {
                // The refresh call is not awaited, so the learn card below is built from whatever
                // user state is already loaded. A later PointsChanged message updates the card
                // percentages.
                base.OnAppear();
                // Records a screen view named "Redeem" on every appearance, not just the first.
                API.SegmentAnalytics.ScreenView("Redeem");
                API.Application.RefreshUserAsync();
                // Re-subscribed on every appearance and removed in OnDisappear, so the point
                // updates only reach this view model while the tab is showing.
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PointsChanged");
                MessagingCenter.Subscribe<INorrotecApplication>(this, "PointsChanged", OnPointsChanged);

                // The learn card comes first because it depends only on user status. The reward
                // loads below make network calls.
                LoadLearnCard();
                // When a previous load is still running, this returns without reloading, and the
                // cards keep the previous load's data.
                await LoadOtherCardsAsync();
            });
        }

        /// <summary>
        /// Loads the three reward categories and then the persona list, serialised behind
        /// IsLoadingRewards.
        /// </summary>
        protected Task LoadOtherCardsAsync()
        {
            return ExecuteMethodAsync(nameof(LoadOtherCardsAsync), async () => {
                // Skips the load when one is already running, so quickly reappearing on the tab
                // cannot start overlapping loads that replace the same collections.
                if (!IsLoadingRewards)
                {
                    // The flag is set before the first await, so a second call that arrives while
                    // this load is pending sees true and skips its whole body.
                    IsLoadingRewards = true;

                    // The three category loads are independent, so they start together and are
                    // awaited as a group.
                    var giftcards = AssignGiftCardItemsAsync();
                    var subscriptions = AssignSubscriptionCardItemsAsync();
                    var charities = AssignCharityCardItemsAsync();

                    // Each Assign method repoints its own fragment, so the order in which the
                    // three finish does not matter.
                    await Task.WhenAll(new Task[] { giftcards, subscriptions, charities });

                    // Must run after the gift card load completes, because the persona gift card
                    // overview copies from GiftCardItems. Running it earlier would show the old,
                    // possibly empty, collection.
                    await AssignPersonaDataCardsAsync();

                    // Cleared only after the persona step completes, which lets the next
                    // appearance start a fresh load.
                    IsLoadingRewards = false;
                }
            });
        }

        /// <summary>
        /// Builds the gamified reward list from a fresh persona fetch. It also pushes streak and
        /// tap counts to the dashboard before any fragment is created.
        /// </summary>
        protected Task AssignPersonaDataCardsAsync()
        {
            return ExecuteMethodAsync(nameof(AssignPersonaDataCardsAsync), async () => {
                PersonaUserData personaUserData = await API.Application.FetchPersonaUserDataAsync();
                // Non-gamified members, or a failed fetch returning null, leave RewardItems
                // untouched.
                if (personaUserData != null && personaUserData.IsGamifiedRewardsEnabled)
                {
                    // These dashboard values are updated only when gamified rewards are enabled.
                    // Otherwise the dashboard keeps whatever it had.
                    this.DashboardViewModel.PersonaCurrentLoginStreak = personaUserData.CurrentLoginStreak;
                    this.DashboardViewModel.PersonaTapsCount = personaUserData.TotalTaps;

                    // Looks up the DefaultActionColor resource and falls back to a hard-coded
                    // color when it is missing. Every highlighted number span below uses this
                    // color.
                    Color actionHighlightColor = ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9"));
                    // One font size and the QuicksandMedium family are shared by every span in
                    // both footnotes, so all parts of a footnote line up.
                    int fontSize = 13;
                    // The overview fragment carries only its Kind and the persona data. Its view
                    // gets all content from PersonaData.
                    PersonaRedeemFragmentItem overviewItem = new PersonaRedeemFragmentItem()
                    {
                        Kind = RedeemFragmentKind.overview,
                        PersonaData = personaUserData,
                    };

                    // The footnote is split into spans so the number alone takes the highlight
                    // color. For example, 120 points remaining reads "You're 120 points away from
                    // redeeming a $5 gift card." with "120 points" highlighted.
                    FormattedString footnote = new FormattedString();
                    // A value of zero or below means the member already has enough points, so the
                    // footnote switches to the redeem-now wording.
                    if (personaUserData.PointsUntilGiftCardReward > 0) {
                        footnote.Spans.Add(new Span { Text = "You're ", TextColor = Color.White, FontSize = fontSize, FontFamily = "QuicksandMedium" });
                        footnote.Spans.Add(new Span { Text = $"{personaUserData.PointsUntilGiftCardReward} points", TextColor = actionHighlightColor, FontFamily = "QuicksandMedium", FontSize = fontSize });
                        footnote.Spans.Add(new Span { Text = " away from redeeming a $5 gift card.", TextColor = Color.White, FontSize = fontSize, FontFamily = "QuicksandMedium" });
                    } else {
                        footnote.Spans.Add(new Span { Text = "You can redeem now", TextColor = Color.White, FontSize = fontSize, FontFamily = "QuicksandMedium" });
                    }

                    // Built from whatever GiftCardItems holds now. With no gift cards, the
                    // overview still appears with an empty thumbnail row.
                    List<PersonaDataItem> personaItems = new List<PersonaDataItem>();
                    // Each tap on a gift card thumbnail switches to the gift card segment rather
                    // than opening that card.
                    foreach (RedeemCardItem giftCard in GiftCardItems)
                    {
                        // Only the photo and brand are copied. Points, cost and lock state from
                        // the source card are not shown in this row.
                        personaItems.Add(new PersonaGiftCardRewardDataItem()
                        {
                            ImageSource = giftCard.Photo,
                            ItemText = giftCard.Brand,
                            OnItemTap = ShowGiftCardSegment,
                        });
                    }

                    // Both its details link and each thumbnail tap switch segments through
                    // ShowGiftCardSegment. Neither opens checkout directly.
                    PersonaRedeemFragmentItem giftCardsOverview = new PersonaRedeemFragmentItem()
                    {
                        Kind = RedeemFragmentKind.gift_card_overview,
                        Title = "Gift cards",
                        Details = "Your points allow you to redeem from the following gift cards:",
                        PersonaData = personaUserData,
                        Footnote = footnote,
                        PersonaItems = personaItems,
                        OnViewDetailsTap = ShowGiftCardSegment,
                    };

                    // Its details tap goes through NavigateToReferralsAsync to the referrals page.
                    // The title, subtitle and points text are fixed strings, not localized tokens.
                    PersonaRedeemFragmentItem friendReferralItem = new PersonaRedeemFragmentItem()
                    {
                        Kind = RedeemFragmentKind.refer_friend,
                        Title = "Invite friends to join",
                        SubTitle = "Obvetix!",
                        Details = "They get 100 points when they sign up, and you get 100 points when they claim their first reward.",
                        PersonaData = personaUserData,
                        OnViewDetailsTap = async () => {
                            await NavigateToReferralsAsync();
                        },
                    };

                    // Carries only a Kind and fixed legal text, with no PersonaData. It is always
                    // added last.
                    PersonaRedeemFragmentItem disclaimerItem = new PersonaRedeemFragmentItem()
                    {
                        Kind = RedeemFragmentKind.rewards_overview_disclaimer,
                        Details = "Valid only towards the Netflix streaming service via Netflix Account (18+ to be a member), in countries where the service is offered in US dollars. Entire value credited to your Netflix account upon redemption. Nonrefundable or redeemable for cash, except where required by law. Does not expire. No resale. Netflix is not responsible for lost or stolen cards or unauthorized use. Full terms apply, visit www.netflix.com/cardterms. Cards issued by NGS Services LLC.",
                    };

                    // The overview always comes first. The final order is overview, then the taps
                    // or achievements card if any, then gift cards, referral and disclaimer.
                    List<PersonaRedeemFragmentItem> rewardItems = new List<PersonaRedeemFragmentItem>() {
                        overviewItem,
                    };

                    // Created once and filled by whichever switch case runs. For the types that
                    // add no card, both this footnote and the item list below stay empty and
                    // unused.
                    FormattedString rewardsFootnote = new FormattedString();

                    List<PersonaDataItem> rewardsPersonaItems = new List<PersonaDataItem>();

                    // Only prizes and badges add a rewards card. The other types fall through and
                    // add nothing.
                    switch (personaUserData.RewardsType) {
                        // Builds the taps card with one PersonaTapRewardDataItem per reward entry.
                        // All entries share the member's TotalTaps as their current count.
                        case RewardsType.prizes:
                            // With zero taps remaining the footnote stays empty rather than saying
                            // "0 Taps".
                            if (personaUserData.TapsUntilNextReward > 0) {
                                // For example, 3 taps remaining reads "You are 3 Taps away from
                                // unlocking your next prize!" with "3 Taps" highlighted.
                                rewardsFootnote.Spans.Add(new Span { Text = "You are ", TextColor = Color.White, FontSize = fontSize, FontFamily = "QuicksandMedium" });
                                rewardsFootnote.Spans.Add(new Span { Text = $"{personaUserData.TapsUntilNextReward} Taps", TextColor = actionHighlightColor, FontFamily = "QuicksandMedium", FontSize = fontSize });
                                rewardsFootnote.Spans.Add(new Span { Text = " away from unlocking your next prize!", TextColor = Color.White, FontSize = fontSize, FontFamily = "QuicksandMedium" });
                            }

                            // Null reward data is treated like an empty list. The taps card is
                            // still added, with no items.
                            if (personaUserData.RewardData != null) {
                                foreach (PersonaRewardData rewardDataItem in personaUserData.RewardData) 
                                {
                                    // IsUnlocked follows the server's IsAvailable flag, while
                                    // IsComplete is read from the item and is not set here, so the
                                    // two can be driven by different inputs.
                                    PersonaTapRewardDataItem tapDataItem = new PersonaTapRewardDataItem()
                                    {
                                        ImageSource = rewardDataItem.RewardImage,
                                        ItemText = rewardDataItem.RewardName,
                                        CurrentTapsCount = personaUserData.TotalTaps,
                                        TotalTapsForReward = rewardDataItem.TotalTapsNeeded,
                                        IsUnlocked = rewardDataItem.IsAvailable,
                                    };

                                    // Once complete, both counts show the total needed (for
                                    // example "10/10 Taps"), so the text never shows more taps
                                    // than the reward requires.
                                    if (!tapDataItem.IsComplete) {
                                        // For example, 7 taps against 10 needed gives "10 Taps"
                                        // and "7/10 Taps".
                                        tapDataItem.TotalTapsNeededText = $"{rewardDataItem.TotalTapsNeeded} Taps";
                                        tapDataItem.TapsRemainingText = $"{personaUserData.TotalTaps}/{rewardDataItem.TotalTapsNeeded} Taps";
                                    } else {
                                        tapDataItem.TotalTapsNeededText = "Complete";
                                        tapDataItem.TapsRemainingText = $"{rewardDataItem.TotalTapsNeeded}/{rewardDataItem.TotalTapsNeeded} Taps";
                                    }

                                    rewardsPersonaItems.Add(tapDataItem);
                                }
                            }

                            // Added right after the overview. Its details tap opens the taps web
                            // page through an auto-login URL.
                            PersonaRedeemFragmentItem tapsOverview = new PersonaRedeemFragmentItem()
                            {
                                Kind = RedeemFragmentKind.taps,
                                Title = "Taps",
                                Details = "Unlock prizes by collecting Taps. To collect Taps, complete challenges.",
                                PersonaData = personaUserData,
                                Footnote = rewardsFootnote,
                                PersonaItems = rewardsPersonaItems,
                                OnViewDetailsTap = async () => {
                                    await RedirectToTapDetailsOnWeb();
                                },
                            };
                            rewardItems.Add(tapsOverview);
                            break;
                        // Mirrors the prizes case with badge wording, PersonaBadgeRewardDataItem
                        // entries and the achievements Kind. Its details link opens the same taps
                        // web page.
                        case RewardsType.badges:
                            if (personaUserData.TapsUntilNextReward > 0) {
                                rewardsFootnote.Spans.Add(new Span { Text = "You are ", TextColor = Color.White, FontSize = fontSize, FontFamily = "QuicksandMedium" });
                                rewardsFootnote.Spans.Add(new Span { Text = $"{personaUserData.TapsUntilNextReward} Taps", TextColor = actionHighlightColor, FontFamily = "QuicksandMedium", FontSize = fontSize });
                                rewardsFootnote.Spans.Add(new Span { Text = " away from unlocking your next badge!", TextColor = Color.White, FontSize = fontSize, FontFamily = "QuicksandMedium" });
                            }

                            if (personaUserData.RewardData != null) {
                                foreach (PersonaRewardData rewardDataItem in personaUserData.RewardData) 
                                {
                                    // Same fields and progress rules as the tap item in the prizes
                                    // case. For example, 12 taps against 10 needed, once complete,
                                    // reads "Complete" and "10/10 Taps".
                                    PersonaBadgeRewardDataItem badgeDataItem = new PersonaBadgeRewardDataItem()
                                    {
                                        ImageSource = rewardDataItem.RewardImage,
                                        ItemText = rewardDataItem.RewardName,
                                        CurrentTapsCount = personaUserData.TotalTaps,
                                        TotalTapsForReward = rewardDataItem.TotalTapsNeeded,
                                        IsUnlocked = rewardDataItem.IsAvailable,
                                    };

                                    if (!badgeDataItem.IsComplete) {
                                        badgeDataItem.TotalTapsNeededText = $"{rewardDataItem.TotalTapsNeeded} Taps";
                                        badgeDataItem.TapsRemainingText = $"{personaUserData.TotalTaps}/{rewardDataItem.TotalTapsNeeded} Taps";
                                    } else {
                                        badgeDataItem.TotalTapsNeededText = "Complete";
                                        badgeDataItem.TapsRemainingText = $"{rewardDataItem.TotalTapsNeeded}/{rewardDataItem.TotalTapsNeeded} Taps";
                                    }
                                    rewardsPersonaItems.Add(badgeDataItem);
                                }
                            }

                            PersonaRedeemFragmentItem badgesOverview = new PersonaRedeemFragmentItem()
                            {
                                Kind = RedeemFragmentKind.achievements,
                                Title = "Achievements",
                                Details = "Unlock badges by collecting Taps for completing challenges.",
                                PersonaData = personaUserData,
                                Footnote = rewardsFootnote,
                                PersonaItems = rewardsPersonaItems,
                                OnViewDetailsTap = async () => {
                                    await RedirectToTapDetailsOnWeb();
                                },
                            };
                            rewardItems.Add(badgesOverview);
                            break;
                        // These types get no rewards card. They are listed so every known value is
                        // handled explicitly.
                        case RewardsType.not_included: break;
                        case RewardsType.control: break;
                        case RewardsType.comms: break;
                    }

                    // These three are appended after any rewards card, so they always close the
                    // list in this order whatever the rewards type is.
                    rewardItems.Add(giftCardsOverview);
                    rewardItems.Add(friendReferralItem);
                    rewardItems.Add(disclaimerItem);

                    // A new collection replaces the old one wholesale, so bindings see a single
                    // property change instead of per-item updates.
                    RewardItems = new ObservableCollection<PersonaRedeemFragmentItem>(rewardItems);
                }
            });
        }

        /// <summary>
        /// Hands the PushAsync task straight back to the wrapper instead of awaiting it inside an
        /// async lambda.
        /// </summary>
        public Task NavigateToReferralsAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateToReferralsAsync), () => {
                FriendReferralsPage page = new FriendReferralsPage();
                return Navigation.PushAsync(page);
            }, null);
        }

        /// <summary>
        /// Calls the base first and then unsubscribes. A PointsChanged message raised after this no
        /// longer refreshes the cards until the tab appears again.
        /// </summary>
        public override void OnDisappear()
        {
            ExecuteMethod(nameof(OnDisappear), () => {
                base.OnDisappear();
                // Pairs with the subscription in OnAppearInTabAsync, so the point updates stop
                // while the tab is hidden.
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PointsChanged");
            });
        }

        /// <summary>
        /// Only records the prizes analytics event. No navigation happens here.
        /// </summary>
        public void ViewGamifiedTapChallenges()
        {
            ExecuteMethod(nameof(ViewGamifiedTapChallenges), () => {
                TrackGamifiedRewardsBrazeEvent(RewardsType.prizes);
            });
        }

        /// <summary>
        /// Only records the badges analytics event under the name "achievements".
        /// </summary>
        public void ViewGamifiedRewardBadges()
        {
            ExecuteMethod(nameof(ViewGamifiedRewardBadges), () => {
                TrackGamifiedRewardsBrazeEvent(RewardsType.badges);
            });
        }

        /// <summary>
        /// Sends a "Component Tapped" custom event whose name reflects the rewards type. For
        /// example, badges on a platform whose short name is "iOS" sends name "achievements" and os
        /// "ios".
        /// </summary>
        public void TrackGamifiedRewardsBrazeEvent(RewardsType rewardsType)
        {
            ExecuteMethod(nameof(TrackGamifiedRewardsBrazeEvent), () => {
                // Types other than badges and prizes send the event with an empty name.
                string actionName = string.Empty;
                switch (rewardsType) {
                    case RewardsType.badges: actionName = "achievements"; break;
                    case RewardsType.prizes: actionName = "prizes"; break;
                    case RewardsType.not_included: break;
                    case RewardsType.control: break;
                    case RewardsType.comms: break;
                }

                System.Collections.Generic.Dictionary<string, object> payloadDictionary = new System.Collections.Generic.Dictionary<string, object>
                {
                    { "name", actionName },
                    { "os", API.ViewPlatform.ShortName.ToLower() }
                };
                // The event name is fixed, so the two gamified actions differ only by the "name"
                // entry in the payload.
                API.BrazeAnalytics.LogCustomEvent("Component Tapped", payloadDictionary);
                // Flushed right away so the event is sent without waiting for the next batch.
                API.BrazeAnalytics.Flush();
            });
        }

        /// <summary>
        /// Used by both the taps and achievements cards. The redirect key asks
        /// GenerateMobileLoginUrlAsync for the three-placeholder format whenever a token and API
        /// key are both available.
        /// </summary>
        public Task RedirectToTapDetailsOnWeb()
        {
            return ExecuteMethodAsync(nameof(RedirectToTapDetailsOnWeb), async () => {
                string url = await GenerateMobileLoginUrlAsync(AppAssumptions.WEB_REDIRECT_KEY_TAPS);
                WebViewPage page = new WebViewPage(url);
                await Navigation.PushAsync(page);
            });
        }

        /// <summary>
        /// Called once from the constructor. It builds the fragment objects and the LearnCard that
        /// later loads mutate, so a later call would rebuild RedeemItems and LearnCard from
        /// scratch.
        /// </summary>
        public void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () => {
                // The overview segment is the default selection. The two segment flags are always
                // set as a mutually exclusive pair.
                IsOverviewSegmentSelected = true;
                // Start with empty collections so the fragments and ApplyPointChangeToRedeemCards
                // have non-null lists before any load finishes.
                GiftCardItems = new ObservableCollection<RedeemCardItem>();
                SubscriptionCardItems = new ObservableCollection<RedeemCardItem>();
                CharityCardItems = new ObservableCollection<RedeemCardItem>();
                // Created before the learn fragment so that fragment captures this exact instance.
                LearnCard = new LearnCardItem();

                // The same three fields are used when LoadLearnCard reinserts a learn fragment, so
                // a reinserted fragment looks like this one.
                RedeemFragmentItem learnFragment = new RedeemFragmentItem()
                {
                    Kind = RedeemFragmentKind.learn,
                    LearnCardItem = LearnCard,
                    RedeemViewModel = this,
                };

                // These collection references are the empty ones created above. The Assign methods
                // repoint each fragment to its loaded collection later.
                RedeemFragmentItem giftFragment = new RedeemFragmentItem()
                {
                    Kind = RedeemFragmentKind.giftcard,
                    Title = Text_GiftCard_H1,
                    SeeAll = Text_Redeem_SeeAll,
                    RedeemCardItems = GiftCardItems,
                    OnSeeAllTapped = OnSeeAllTappedAsync
                };

                RedeemFragmentItem subscriptionFragment = new RedeemFragmentItem()
                {
                    Kind = RedeemFragmentKind.subscription,
                    Title = Text_Subscription_H1,
                    SeeAll = Text_Redeem_SeeAll,
                    RedeemCardItems = SubscriptionCardItems,
                    OnSeeAllTapped = OnSeeAllTappedAsync
                };

                // Each category fragment gets the same OnSeeAllTappedAsync handler, which receives
                // a RewardCategory and opens that category's see-all page.
                RedeemFragmentItem charityFragment = new RedeemFragmentItem()
                {
                    Kind = RedeemFragmentKind.charity,
                    Title = Text_Charity_H1,
                    SeeAll = Text_Redeem_SeeAll,
                    RedeemCardItems = CharityCardItems,
                    OnSeeAllTapped = OnSeeAllTappedAsync
                };

                RedeemFragmentItem rewardStatusFragment = new RedeemFragmentItem()
                {
                    Kind = RedeemFragmentKind.reward_status,
                    Title = Text_Reward_Status_Title,
                    Details = Text_Reward_Status_Details,
                    OnRewardStatusTapped = OnRewardStatusTappedAsync
                };

                // Receives the current Disclaimers list instance, which starts empty unless
                // something has replaced it before this point.
                RedeemFragmentItem disclaimerFragment = new RedeemFragmentItem()
                {
                    Kind = RedeemFragmentKind.disclaimer,
                    MerchantDisclaimerH1 = Text_Merchant_Disclaimer_H1,
                    MerchantDisclaimerP1 = Text_Merchant_Disclaimer_P1,
                    Disclaimers = Disclaimers,
                };

                // The learn fragment is listed first. LoadLearnCard below removes it again when
                // the user is already verified.
                List<RedeemFragmentItem> redeemItems = new List<RedeemFragmentItem>()
                {
                    learnFragment,
                    giftFragment,
                    subscriptionFragment,
                    charityFragment,
                    disclaimerFragment
                };
                // Wrapped in an ObservableCollection so LoadLearnCard and CloseLearnCard can
                // insert or remove the learn fragment and the list view sees the change.
                RedeemItems = new ObservableCollection<RedeemFragmentItem>(redeemItems);

                // Applies the current status to the card object the learn fragment references.
                LoadLearnCard();
            });
        }

        /// <summary>
        /// Subscribed only while the tab is showing. It refreshes percentages on the existing cards
        /// without fetching rewards again.
        /// </summary>
        protected void OnPointsChanged(INorrotecApplication application)
        {
            // PointsChanged may be raised from any thread. The card updates go through the
            // UI-dispatching helper because the card properties are bound to views.
            ExecuteBeginMethodOnUI(nameof(OnPointsChanged), () => {
                ApplyPointChangeToRedeemCards();
            });
        }

        /// <summary>
        /// The lock is hidden only when all three hold: the user is verified, onboarding is
        /// grandfathered or completed, and the earned ratio is 1. For example, 500 points against
        /// 500 required gives 1.0 and no lock, while 250 gives 0.5 and the lock shows. Every other
        /// status keeps the lock.
        /// </summary>
        protected bool IsLockVisible(double pointsEarned)
        {
            // Takes the already-capped ratio, not raw points, so callers must pass the output of
            // CalculatePercentageEarned.
            return ExecuteFunction(nameof(IsLockVisible), () => {
                // Any status other than approved keeps the lock, whatever the balance.
                if (VerificationStatus == VerificationStatus.approved) {
                    if (OnboardingStatus == OnboardingStatus.grandfathered || OnboardingStatus == OnboardingStatus.completed) {
                        // The ratio comes from CalculatePercentageEarned, which caps it at 1, so
                        // an overshoot such as 1.4 still counts as unlocked.
                        return !(pointsEarned).IsSignificantlyEqualTo(1);
                    }
                }
                // Reached for unverified users and for onboarding states other than grandfathered
                // or completed.
                return true;
            }, null);
        }

        /// <summary>
        /// Fetches gift card rewards, turns each into a RedeemCardItem with cost, progress and lock
        /// state, and swaps the result into GiftCardItems and the gift card fragment.
        /// </summary>
        protected Task AssignGiftCardItemsAsync()
        {
            return ExecuteMethodAsync(nameof(AssignGiftCardItemsAsync), async () => {
                List<RedeemCardItem> giftCards = new List<RedeemCardItem>();
                // The first argument is passed to the service as is and is not interpreted in this
                // class.
                List<TrackReward> cards = await API.Application.GetRewardsByCategoryAsync(4, RewardCategory.gift_card);

                foreach (TrackReward card in cards)
                {
                    // Photo falls back to null when the reward has no photo, because of the
                    // null-conditional access. Each progress value reads the points balance again,
                    // so one card does several database reads.
                    RedeemCardItem cardItem = new RedeemCardItem()
                    {
                        RewardId = card.track_reward_id,
                        Brand = card.reward_name,
                        Disclaimer = card.disclaimer,
                        Photo = card.photo?.GetThumbDataWide().url,
                        PointsRequired = card.points_required,
                        Cost = FormatRewardCost(RewardCategory.gift_card, card.points_required, card.reward_value),
                        PercentageEarned = CalculatePercentageEarned(card.points_required),
                        PercentageEarnedFormatted = CalculateFormattedPercentageEarned(card.points_required),
                        Kind = RewardCategory.gift_card,
                        IsLockVisible = IsLockVisible(CalculatePercentageEarned(card.points_required)),
                        OnRewardTapped = OnRewardTappedAsync
                    };
                    giftCards.Add(cardItem);
                }

                // A new collection replaces the old one. The fragment keeps a reference to the
                // previous instance, so it must be repointed below or it would go on showing stale
                // cards.
                GiftCardItems = new ObservableCollection<RedeemCardItem>(giftCards);

                // The fragment is found by Kind, so this works wherever the gift card fragment
                // sits in RedeemItems.
                RedeemFragmentItem giftCardFragment = RedeemItems.FirstOrDefault(t => t.Kind == RedeemFragmentKind.giftcard);
                if(giftCardFragment != null) {
                    giftCardFragment.RedeemCardItems = GiftCardItems;
                    // IsEmpty lets the fragment show its empty state when the category returns no
                    // rewards.
                    giftCardFragment.IsEmpty = GiftCardItems.Count == 0;
                }
            });
        }

        /// <summary>
        /// Same build and repointing as the gift card loader, using the subscription category for
        /// both the request and the cost wording.
        /// </summary>
        protected Task AssignSubscriptionCardItemsAsync()
        {
            return ExecuteMethodAsync(nameof(AssignSubscriptionCardItemsAsync), async () => {
                List<RedeemCardItem> subscriptionCards = new List<RedeemCardItem>();
                var cards = await API.Application.GetRewardsByCategoryAsync(4, RewardCategory.subscription);

                foreach (TrackReward card in cards)
                {
                    RedeemCardItem cardItem = new RedeemCardItem()
                    {
                        RewardId = card.track_reward_id,
                        Brand = card.reward_name,
                        Disclaimer = card.disclaimer,
                        Photo = card.photo?.GetThumbDataWide().url,
                        PointsRequired = card.points_required,
                        Cost = FormatRewardCost(RewardCategory.subscription, card.points_required, card.reward_value),
                        PercentageEarned = CalculatePercentageEarned(card.points_required),
                        PercentageEarnedFormatted = CalculateFormattedPercentageEarned(card.points_required),
                        Kind = RewardCategory.subscription,
                        IsLockVisible = IsLockVisible(CalculatePercentageEarned(card.points_required)),
                        OnRewardTapped = OnRewardTappedAsync
                    };
                    subscriptionCards.Add(cardItem);
                }

                // Same repointing as for gift cards: the fragment still holds the previous
                // collection.
                SubscriptionCardItems = new ObservableCollection<RedeemCardItem>(subscriptionCards);

                RedeemFragmentItem subscriptionFragment = RedeemItems.FirstOrDefault(t => t.Kind == RedeemFragmentKind.subscription);
                if (subscriptionFragment != null)
                {
                    subscriptionFragment.RedeemCardItems = SubscriptionCardItems;
                    subscriptionFragment.IsEmpty = SubscriptionCardItems.Count == 0;
                }
            });
        }

        /// <summary>
        /// Same as the other loaders, but the cost text uses the donation wording from
        /// FormatRewardCost.
        /// </summary>
        protected Task AssignCharityCardItemsAsync()
        {
            return ExecuteMethodAsync(nameof(AssignCharityCardItemsAsync), async () => {
                List<RedeemCardItem> charityCards = new List<RedeemCardItem>();
                var cards = await API.Application.GetRewardsByCategoryAsync(4, RewardCategory.charity);

                foreach (TrackReward card in cards)
                {
                    RedeemCardItem cardItem = new RedeemCardItem()
                    {
                        RewardId = card.track_reward_id,
                        Brand = card.reward_name,
                        Disclaimer = card.disclaimer,
                        Photo = card.photo?.GetThumbDataWide().url,
                        PointsRequired = card.points_required,
                        Cost = FormatRewardCost(RewardCategory.charity, card.points_required, card.reward_value),
                        PercentageEarned = CalculatePercentageEarned(card.points_required),
                        PercentageEarnedFormatted = CalculateFormattedPercentageEarned(card.points_required),
                        Kind = RewardCategory.charity,
                        IsLockVisible = IsLockVisible(CalculatePercentageEarned(card.points_required)),
                        OnRewardTapped = OnRewardTappedAsync
                    };
                    charityCards.Add(cardItem);
                }

                // Same repointing as for gift cards: the fragment still holds the previous
                // collection.
                CharityCardItems = new ObservableCollection<RedeemCardItem>(charityCards);

                RedeemFragmentItem charityFragment = RedeemItems.FirstOrDefault(t => t.Kind == RedeemFragmentKind.charity);
                if (charityFragment != null)
                {
                    charityFragment.RedeemCardItems = CharityCardItems;
                    charityFragment.IsEmpty = CharityCardItems.Count == 0;
                }
            });
        }

        /// <summary>
        /// Wrapped with ExecuteFunction rather than ExecuteFunctionAsync, so the wrapper receives
        /// the async lambda and returns its task.
        /// </summary>
        public Task<RedeemCardItem> GetRedeemCardItemByIdAsync(Guid rewardId)
        {
            // Builds a card exactly as the category loaders do, but from a single reward fetched
            // by id. The category comes from the reward itself.
            return ExecuteFunction(nameof(GetRedeemCardItemByIdAsync), async () => {

                // Runs the SDK lookup through API.Application.ExecuteSDK, which hands in the SDK
                // instance. The result's success flag decides whether a card is built.
                ItemResult<TrackRewardInfo> result = await API.Application.ExecuteSDK((sdk) => {
                    return sdk.TrackReward.GetTrackRewardAsync(rewardId);
                });

                if (result.IsSuccess())
                {
                    TrackRewardInfo tri = result.item;

                    // Each progress value is computed from the balance at this moment. The card is
                    // not added to any collection, so later point changes do not refresh it.
                    string photo = tri.photo?.GetThumbDataWide().url;
                    string formattedCost = FormatRewardCost(tri.reward_category, tri.points_required, tri.reward_value);
                    double percentageEarned = CalculatePercentageEarned(tri.points_required);
                    string formattedPercentageEarned = CalculateFormattedPercentageEarned(tri.points_required);
                    bool isLockVisible = IsLockVisible(CalculatePercentageEarned(tri.points_required));

                    return new RedeemCardItem()
                    {
                        RewardId = tri.track_reward_id,
                        Brand = tri.reward_name,
                        Disclaimer = tri.disclaimer,
                        Photo = photo,
                        PointsRequired = tri.points_required,
                        Cost = formattedCost,
                        PercentageEarned = percentageEarned,
                        PercentageEarnedFormatted = formattedPercentageEarned,
                        Kind = tri.reward_category,
                        IsLockVisible = isLockVisible,
                        OnRewardTapped = OnRewardTappedAsync
                    };
                }
                // A failed SDK result yields null. Callers must handle a missing card.
                return default(RedeemCardItem);
            }, null);
        }


        /// <summary>
        /// Pushes a page for the tapped category. Each category fragment passes its own
        /// RewardCategory.
        /// </summary>
        protected Task OnSeeAllTappedAsync(RewardCategory rewardCategory)
        {
            return ExecuteMethodAsync(nameof(OnSeeAllTappedAsync), async () => {
                RedeemSeeAllPage page = new RedeemSeeAllPage(rewardCategory);
                await Navigation.PushAsync(page);
            });
        }

        /// <summary>
        /// The reward status URL is passed as the redirect, so it reaches the web page only through
        /// the auto-login format. Without a token or API key, the support page opens instead.
        /// </summary>
        protected Task OnRewardStatusTappedAsync(RedeemFragmentItem item)
        {
            return ExecuteMethodAsync(nameof(OnRewardStatusTappedAsync), async () => {
                string url = await GenerateMobileLoginUrlAsync(AppAssumptions.URL_REWARD_STATUS);
                WebViewPage page = new WebViewPage(url);
                await Navigation.PushAsync(page);
            });
        }

        /// <summary>
        /// Decides what a reward tap does, in this order: onboarding status first, then
        /// verification status, then whether the balance covers the reward.
        /// </summary>
        protected Task OnRewardTappedAsync(RedeemCardItem redeemCardItem)
        {
            return ExecuteMethodAsync(nameof(OnRewardTappedAsync), async () => {
                // trapped users are always told the option is unavailable. Only grandfathered
                // and completed go on to the verification checks. Any other onboarding status
                // does nothing on tap.
                if (OnboardingStatus == OnboardingStatus.trapped)
                {
                    API.Dialogs.Alert(Text_Redeem_Body_Error_Not_Available, Text_Redeem_Title_Error_Not_Available);
                }
                else if (OnboardingStatus == OnboardingStatus.grandfathered || OnboardingStatus == OnboardingStatus.completed)
                {
                    // Only approved users reach the points check. Every other verification status
                    // gets a dialog and never the checkout page.
                    if(VerificationStatus == VerificationStatus.approved){
                        // Checkout opens only when the capped ratio equals 1, meaning the balance
                        // covers points_required in full.
                        if (redeemCardItem.PercentageEarned.IsSignificantlyEqualTo(1))
                        {
                            if(redeemCardItem.Kind == RewardCategory.charity){
                                CharityCardItems.IndexOf(CharityCardItems.FirstOrDefault(t => t.RewardId == redeemCardItem.RewardId));
                            }else if(redeemCardItem.Kind == RewardCategory.gift_card){
                                GiftCardItems.IndexOf(GiftCardItems.FirstOrDefault(t => t.RewardId == redeemCardItem.RewardId));
                            }else if(redeemCardItem.Kind == RewardCategory.subscription){
                                SubscriptionCardItems.IndexOf(SubscriptionCardItems.FirstOrDefault(t => t.RewardId == redeemCardItem.RewardId));
                            }
                            // The checkout page receives the tapped card object itself, with the
                            // values it held when last loaded or refreshed.
                            RewardCheckoutPage page = new RewardCheckoutPage(redeemCardItem);
                            await Navigation.PushAsync(page);
                        }
                        else
                        {
                            // Shows the not-available text and records a "not enough points"
                            // event. For example, 300 points against a 500-point card gives 0.6
                            // and ends here.
                            API.Dialogs.Alert(Text_Redeem_Body_Error_Not_Available, Text_Redeem_Title_Error_Not_Available);
                            API.Analytics.TrackEvent("redeem", "tap", "error: not enough points");
                        }
                    }else if(VerificationStatus == VerificationStatus.not_verified) {
                        // The analytics event is recorded before the alert opens. Both happen on
                        // every such tap.
                        API.Analytics.TrackEvent("redeem", "tap", "error: user not verified");
                        API.Dialogs.Alert(Text_Redeem_Body_Error_Get_Verified, Text_Redeem_Title_Error_Get_Verified);
                    }else if(VerificationStatus == VerificationStatus.requested) {
                        // requested, approving and attempted all show the same
                        // waiting-on-verification text.
                        API.Dialogs.Alert(Text_Redeem_Body_Error_Waiting_On_Verify, Text_Redeem_Title_Error_Waiting_On_Verify);
                    }else if(VerificationStatus == VerificationStatus.approving) {
                        API.Dialogs.Alert(Text_Redeem_Body_Error_Waiting_On_Verify, Text_Redeem_Title_Error_Waiting_On_Verify);
                    }else if(VerificationStatus == VerificationStatus.attempted) {
                        API.Dialogs.Alert(Text_Redeem_Body_Error_Waiting_On_Verify, Text_Redeem_Title_Error_Waiting_On_Verify);
                    }else if(VerificationStatus == VerificationStatus.retry_allowed) {
                        // retry_allowed gets the same get-verified text as not_verified.
                        API.Dialogs.Alert(Text_Redeem_Body_Error_Get_Verified, Text_Redeem_Title_Error_Get_Verified);
                    }else if(VerificationStatus == VerificationStatus.denied) {
                        // Every denied user sees the denied text here, whatever the number of
                        // attempts.
                        API.Dialogs.Alert(Text_Redeem_Body_Error_Denied, Text_Redeem_Title_Error_Denied);
                    }else {
                        // Any status not listed above gets the generic error text from the base
                        // class, and the status name is written to the console.
                        API.Dialogs.Alert(Text_Generic_ErrorProcessing);
                        System.Console.WriteLine($"{VerificationStatus.ToString()}");
                    }
                }
            });
        }

        /// <summary>
        /// Builds the cost line shown on each card. Gift cards and subscriptions share one wording,
        /// and any other category falls to the points-only form, for example "Redeem for 300 pts".
        /// </summary>
        protected string FormatRewardCost(RewardCategory category, int points_required, decimal reward_value)
        {
            return ExecuteFunction(nameof(FormatRewardCost), () => {
                string formattedCost;
                // decimal.Round with no mode uses banker's rounding: 4.5 becomes 4 and 5.5 becomes
                // 6. For example, 500 points and 5.00 gives "500 pts for $5".
                decimal roundedRewardValue = decimal.Round(reward_value, 0);

                switch (category)
                {
                    case RewardCategory.gift_card:
                        formattedCost = points_required.ToString() + " pts for $" + roundedRewardValue.ToString();
                        break;
                    case RewardCategory.subscription:
                        formattedCost = points_required.ToString() + " pts for $" + roundedRewardValue.ToString();
                        break;
                    case RewardCategory.charity:
                        // Charities use donation wording, e.g. "Donate 1000 pts for $10".
                        formattedCost = "Donate " + points_required.ToString() + " pts for $" + roundedRewardValue.ToString();
                        break;
                    default:
                        formattedCost = "Redeem for " + points_required.ToString() + " pts";
                        break;
                }
                return formattedCost;
            }, null);
        }

        /// <summary>
        /// Gives the display text for progress. It reads the balance again instead of reusing the
        /// value from CalculatePercentageEarned.
        /// </summary>
        protected string CalculateFormattedPercentageEarned(int pointsRequired)
        {
            return ExecuteFunction(nameof(CalculateFormattedPercentageEarned), () => {
                // Computed in decimal for display. For example, 256 points against 1000 gives
                // 0.256, which "P0" renders as about "26 %" (the spacing depends on the culture).
                // Balances at or above the requirement always read "100 % earned".
                decimal percentageEarned = (decimal)GetUserPoints() / pointsRequired;
                string formattedPercentageEarned;

                if (percentageEarned >= decimal.One)
                {
                    formattedPercentageEarned = "100 % earned";
                }
                else
                {
                    // P0 rounds to whole percents and follows the current culture's percent
                    // format, unlike the fixed "100 % earned" text above.
                    formattedPercentageEarned = percentageEarned.ToString("P0") + " earned";
                }
                return formattedPercentageEarned;
            }, null);
        }

        /// <summary>
        /// Returns the progress ratio that drives the lock and the checkout decision.
        /// </summary>
        protected double CalculatePercentageEarned(int pointsRequired)
        {
            return ExecuteFunction(nameof(CalculatePercentageEarned), () => {
                // The ratio is clamped to 1. For example, 250 of 1000 gives 0.25, and 1500 of 1000
                // gives 1. Lock and tap checks compare against exactly 1, so the clamp is what
                // makes them match.
                double percentageEarned = (double)GetUserPoints() / pointsRequired;

                // With pointsRequired of zero and a positive balance, the division gives positive
                // infinity, which this check also turns into 1.
                if (percentageEarned >= 1)
                {
                    return 1;
                }
                return percentageEarned;
            }, null);
        }

        /// <summary>
        /// Runs on each PointsChanged message and updates every card in the three collections in
        /// place. The cards raise their own changes, so no collection is replaced.
        /// </summary>
        protected void ApplyPointChangeToRedeemCards()
        {
            ExecuteMethod(nameof(ApplyPointChangeToRedeemCards), () => {
                // The null checks guard the collections even though InitializeUI creates all three
                // in the constructor.
                if (GiftCardItems != null)
                {
                    foreach (RedeemCardItem giftCardItem in GiftCardItems)
                    {
                        // Only the percentages are refreshed here. IsLockVisible keeps the value
                        // from the last load until the cards are rebuilt.
                        giftCardItem.PercentageEarnedFormatted = CalculateFormattedPercentageEarned(giftCardItem.PointsRequired);
                        giftCardItem.PercentageEarned = CalculatePercentageEarned(giftCardItem.PointsRequired);
                    }
                }

                if (SubscriptionCardItems != null)
                {
                    foreach (RedeemCardItem subscriptionCardItem in SubscriptionCardItems)
                    {
                        subscriptionCardItem.PercentageEarnedFormatted = CalculateFormattedPercentageEarned(subscriptionCardItem.PointsRequired);
                        subscriptionCardItem.PercentageEarned = CalculatePercentageEarned(subscriptionCardItem.PointsRequired);
                    }
                }

                if (CharityCardItems != null)
                {
                    foreach (RedeemCardItem charityCardItem in CharityCardItems)
                    {
                        charityCardItem.PercentageEarnedFormatted = CalculateFormattedPercentageEarned(charityCardItem.PointsRequired);
                        charityCardItem.PercentageEarned = CalculatePercentageEarned(charityCardItem.PointsRequired);
                    }
                }
            });
        }

        /// <summary>
        /// Runs from InitializeUI and on every tab appearance. It first writes the card content for
        /// the current status, then adds or removes the learn fragment, then re-measures the
        /// hosting cell.
        /// </summary>
        protected void LoadLearnCard()
        {
            ExecuteMethod(nameof(LoadLearnCard), () => {
                // trapped shows the learn-more card regardless of verification status.
                if (OnboardingStatus == OnboardingStatus.trapped)
                {
                    ApplyOnboardingCard();
                }
                else if (OnboardingStatus == OnboardingStatus.grandfathered || OnboardingStatus == OnboardingStatus.completed)
                {
                    // A verification status without a case below also leaves the card content
                    // unchanged.
                    switch (VerificationStatus)
                    {
                        // Verified users get no card. The fragment itself is removed further down.
                        case VerificationStatus.approved:
                            LearnCard.IsCardVisible = false;
                            break;
                        case VerificationStatus.not_verified:
                            // not_verified and retry_allowed share the card whose button starts
                            // the verification flow.
                            ApplyNeedsVerificationCard();
                            break;
                        case VerificationStatus.requested:
                            // requested and approving share the in-progress card, the only card
                            // that can be closed.
                            ApplyRequestedVerificationCard();
                            break;
                        case VerificationStatus.approving:
                            ApplyRequestedVerificationCard();
                            break;

                        // attempted shows the not-verified/contact card, the same as a
                        // repeated denial.
                        case VerificationStatus.attempted:
                            ApplyDeniedVerificationCard();
                            break;

                        case VerificationStatus.retry_allowed:
                            ApplyNeedsVerificationCard();
                            break;

                        case VerificationStatus.denied:
                            // Only a first denied attempt offers a retry. Two or more attempts, or
                            // an unknown count, lead to the contact card.
                            if (VerificationAttempts != null && VerificationAttempts == 1)
                            {
                                ApplyTryAgainVerificationCard();
                            }
                            else
                            {
                                ApplyDeniedVerificationCard();
                            }
                            break;
                    }
                }

                // Checked after the card content is set. Only the fragment's presence changes
                // here, never its position, unless it is reinserted.
                RedeemFragmentItem fragment = RedeemItems.FirstOrDefault(x => x.Kind == RedeemFragmentKind.learn);

                // Fragment presence follows verification status alone. This also covers a fragment
                // left in place by InitializeUI or removed earlier by CloseLearnCard.
                if (VerificationStatus == VerificationStatus.approved)
                {
                    if (fragment != null)
                    {
                        RedeemItems.Remove(fragment);
                    }
                }
                else if (fragment == null)
                {
                    // Reinserted at index 0 so the learn card stays at the top of the list.
                    RedeemItems.Insert(0, new RedeemFragmentItem()
                    {
                        Kind = RedeemFragmentKind.learn,
                        LearnCardItem = LearnCard,
                        RedeemViewModel = this,
                    });
                }

                // The card's text and visibility may have changed, so the hosting cell is told to
                // re-measure. Without this the row could keep its old height.
                if (DynamicViewCell != null)
                {
                    // Written to the console each time the cell is asked to re-measure.
                    System.Console.WriteLine("---------Telling it to force");
                    DynamicViewCell.InvalidateSize();
                }
            });
        }

        /// <summary>
        /// Each Apply method sets all the visible fields of the shared LearnCard, so switching from
        /// one card to another leaves none of its text or button behind.
        /// </summary>
        protected void ApplyOnboardingCard()
        {
            ExecuteMethod(nameof(ApplyOnboardingCard), () => {
                LearnCard.LearnH1 = Text_Learn_Before_H1;
                LearnCard.LearnBody = Text_Learn_Before_Body;
                LearnCard.LearnButton = Text_Learn_Before_Button;
                // The three neutral cards share this background, and the try-again and denied
                // cards share a different one.
                LearnCard.BackgroundColor = "#312C4A";
                LearnCard.TapCommand = LearnAboutVerificationCommand;
                LearnCard.IsCardVisible = true;
                // The onboarding card is the only one with no emblem.
                LearnCard.EmblemKind = LearnCardEmblemKind.none;
            });
        }

        /// <summary>
        /// Its button runs VerifyYourAccountCommand, which subscribes to the completion message and
        /// opens the verification choice page.
        /// </summary>
        protected void ApplyNeedsVerificationCard()
        {
            ExecuteMethod(nameof(ApplyNeedsVerificationCard), () => {
                LearnCard.LearnH1 = Text_Learn_Verify_H1;
                LearnCard.LearnBody = Text_Learn_Verify_Body;
                LearnCard.LearnButton = Text_Learn_Verify_Button;
                LearnCard.BackgroundColor = "#312C4A";
                LearnCard.TapCommand = VerifyYourAccountCommand;
                LearnCard.IsCardVisible = true;
                LearnCard.EmblemKind = LearnCardEmblemKind.shield;
            });
        }

        /// <summary>
        /// Sets IsCardVisible before CloseCardCommand, so the close action is assigned while the
        /// card is already visible.
        /// </summary>
        protected void ApplyRequestedVerificationCard()
        {
            ExecuteMethod(nameof(ApplyRequestedVerificationCard), () => {
                LearnCard.LearnH1 = Text_Learn_In_Progress_H1;
                LearnCard.LearnBody = Text_Learn_In_Progress_Body;
                // The in-progress card reuses the before-you-redeem button text.
                LearnCard.LearnButton = Text_Learn_Before_Button;
                LearnCard.BackgroundColor = "#312C4A";
                LearnCard.TapCommand = LearnAboutVerificationCommand;
                LearnCard.EmblemKind = LearnCardEmblemKind.clock;
                LearnCard.IsCardVisible = true;
                // Only the in-progress card sets a close command. The other cards never assign one
                // here.
                LearnCard.CloseCardCommand = CloseLearnCardCommand;
            });
        }

        /// <summary>
        /// Shown only for a denial after exactly one attempt. Its button opens the auto-login page
        /// through ReverifyYourAccountCommand.
        /// </summary>
        protected void ApplyTryAgainVerificationCard()
        {
            ExecuteMethod(nameof(ApplyTryAgainVerificationCard), () => {
                LearnCard.LearnH1 = Text_Learn_Reverify_H1;
                LearnCard.LearnBody = Text_Learn_Reverify_Body;
                LearnCard.LearnButton = Text_Learn_Reverify_Button;
                LearnCard.BackgroundColor = "#E53E68";
                LearnCard.TapCommand = ReverifyYourAccountCommand;
                LearnCard.IsCardVisible = true;
                LearnCard.EmblemKind = LearnCardEmblemKind.caution;
            });
        }

        /// <summary>
        /// Shared by attempted status and by denials with an attempt count other than 1. Its button
        /// opens the support page.
        /// </summary>
        protected void ApplyDeniedVerificationCard()
        {
            ExecuteMethod(nameof(ApplyDeniedVerificationCard), () => {
                LearnCard.LearnH1 = Text_Learn_Not_Verified_H1;
                LearnCard.LearnBody = Text_Learn_Not_Verified_Body;
                LearnCard.LearnButton = Text_Learn_Not_Verified_Button;
                LearnCard.BackgroundColor = "#E53E68";
                LearnCard.TapCommand = ContactObvetixCommand;
                LearnCard.IsCardVisible = true;
                LearnCard.EmblemKind = LearnCardEmblemKind.caution;
            });
        }

        /// <summary>
        /// Handler for the message that VerifyYourAccount subscribes to. It runs once per message
        /// for each subscription held by this instance.
        /// </summary>
        public void OnInstantVerificationCompleted(INorrotecApplication app)
        {
            ExecuteMethod(nameof(OnInstantVerificationCompleted), () => { 
                // Verification finished, so the card and its fragment are dropped before switching
                // the dashboard to its first tab.
                CloseLearnCard();
                // Index 0 is passed directly to the dashboard, so this moves the user to whichever
                // tab sits first there.
                DashboardViewModel.ChangeTab(0);
            });
        }

        /// <summary>
        /// Shows a popup for a reward that could not be found. The popup's view model receives this
        /// page's Navigation, and the push goes through the popup plugin's shared navigation
        /// instance.
        /// </summary>
        public Task ShowCardNotFoundAlertAsync()
        {
            return ExecuteMethodAsync(nameof(ShowCardNotFoundAlertAsync), () => {
                RewardCardNotFoundErrorPopupViewModel viewModel = new RewardCardNotFoundErrorPopupViewModel(Navigation);
                return PopupNavigation.Instance.PushAsync(new GenericAlertPopup(viewModel));
            }, null);
        }
    }
}
