/*
 * Backs a screen that lists every reward in one category, with the user's progress toward each.
 * When the screen appears it first reads the user's point balance from the local database, then
 * fetches the category's rewards and turns each into a card with cost text, progress and lock
 * state. It then groups the cards by reward value into header rows, each followed by rows of two
 * cards, and publishes the list sorted by header value. The order matters: card progress and lock
 * state are computed from UserPoints, so the points must be loaded before the cards are built.
 * Tapping a card checks onboarding and verification status, then either opens the checkout page or
 * shows an explanatory alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Redeem;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class RedeemSeeAllViewModel : BaseViewModel
    {
        /// <summary>
        /// Set in the constructor and sent as the screen view in OnAppear. It stays null for any
        /// category other than the three handled there.
        /// </summary>
        string _segmentScreenName;
        /// <summary>
        /// Filled from the database user's current_points. It feeds both percentage calculations.
        /// </summary>
        int _userPoints;
        /// <summary>
        /// Flat list of header rows and two-card rows that the view binds to. It is replaced as a
        /// whole, never edited in place.
        /// </summary>
        List<SeeAllFragmentItem> _seeAllFragments;

        /// <summary>
        /// Created on first access of NavigateBackCommand and reused after that.
        /// </summary>
        Command _navigateBackCommand;

        public RedeemSeeAllViewModel(INavigation navigation, RewardCategory rewardCategory) : base("RedeemSeeAllViewModel", navigation, "RedeemSeeAllViewModel")
        {
            // Only gift cards, subscriptions and charity get analytics names. Any other category
            // leaves AnalyticsScreen and _segmentScreenName unset.
            switch (rewardCategory)
            {
                case RewardCategory.gift_card:
                    AnalyticsScreen = "Redeem view all | category: gift cards";
                    _segmentScreenName = "Redeem: Gift Card";
                    break;
                case RewardCategory.subscription:
                    AnalyticsScreen = "Redeem view all | category: subscriptions";
                    _segmentScreenName = "Redeem: Subscription";
                    break;
                case RewardCategory.charity:
                    AnalyticsScreen = "Redeem view all | category: charity";
                    _segmentScreenName = "Redeem: Charity";
                    break;
            }

            // The stored category drives FormatHeader, the fetch in PopulateRedeemCardItems and
            // the row kind chosen in InitializeDataAsync.
            RewardCategory = rewardCategory;
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                // The task is not awaited, so the screen view is sent once loading reaches its
                // first await. The cards show up later, when InitializeDataAsync assigns
                // SeeAllFragments.
                InitializeDataAsync();
                API.SegmentAnalytics.ScreenView(_segmentScreenName);
            });
        }

        /// <summary>
        /// The localized titles and bodies below supply the alert text for OnRewardTapped. Each
        /// passes English fallback text alongside its token.
        /// </summary>
        public string Text_Redeem_Title_Error_Not_Available
        {
            get => API.Localize(I18NToken.Redeem_Title_Error_Not_Available, "This redemption option isn't available to you yet.");
        }

        public string Text_Redeem_Body_Error_Not_Available
        {
            get => API.Localize(I18NToken.Redeem_Body_Error_Not_Available, "Please keep answering questions to earn more points");
        }

        public string Text_Redeem_Title_Error_Waiting_On_Verify
        {
            get => API.Localize(I18NToken.Redeem_Title_Error_Waiting_On_Verify, "Your account needs to be verified first.");
        }

        public string Text_Redeem_Body_Error_Waiting_On_Verify
        {
            get => API.Localize(I18NToken.Redeem_Body_Error_Waiting_On_Verify, "Please wait for the verification process to conclude. After your account is verified, you can redeem eligible rewards.");
        }

        public string Text_Redeem_Title_Error_Get_Verified
        {
            get => API.Localize(I18NToken.Redeem_Title_Error_Get_Verified, "You need to verify your account first.");
        }

        public string Text_Redeem_Body_Error_Get_Verified
        {
            get => API.Localize(I18NToken.Redeem_Body_Error_Get_Verified, "Follow the prompt at the top of the Redeem page to verify your account. After your account is verified, you can redeem eligible rewards.");
        }

        public string Text_Redeem_Title_Error_Denied
        {
            get => API.Localize(I18NToken.Redeem_Title_Error_Denied, "You are not able to redeem this reward.");
        }

        public string Text_Redeem_Body_Error_Denied
        {
            get => API.Localize(I18NToken.Redeem_Body_Error_Denied, "Please contact support@rewards.example for further assistance with your account.");
        }

        public int UserPoints
        {
            get => _userPoints;
            set => SetProperty(ref _userPoints, value);
        }

        /// <summary>
        /// Read from the current user on every access, so lock and tap checks always use the latest
        /// status.
        /// </summary>
        public VerificationStatus VerificationStatus => API.Application.CurrentUser.verification_status;

        public OnboardingStatus OnboardingStatus => API.Application.CurrentUser.onboarding_status;

        public RewardCategory RewardCategory { get; set; }

        public List<SeeAllFragmentItem> SeeAllFragments
        {
            get => _seeAllFragments;
            set => SetProperty(ref _seeAllFragments, value);
        }

        /// <summary>
        /// A plain property with no change notification. PopulateRedeemCardItems fills it,
        /// InitializeDataAsync reads it, and the view binds only to SeeAllFragments.
        /// </summary>
        public List<RedeemCardItem> RedeemCardItems { get; set; }

        /// <summary>
        /// The "c0" format gives culture currency with no decimals: 25.00 becomes "$25 Gift Cards"
        /// under en-US, or "Donate $25" for charity. Subscriptions ignore the value. Other
        /// categories fall back to the enum name followed by the raw value.
        /// </summary>
        public string FormatHeader(decimal rewardValue)
        {
            return ExecuteFunction(nameof(FormatHeader), () =>
            {
                switch (RewardCategory)
                {
                    case RewardCategory.gift_card:
                        return rewardValue.ToString("c0") + " Gift Cards";
                    case RewardCategory.subscription:
                        return "Subscriptions";
                    case RewardCategory.charity:
                        return "Donate " + rewardValue.ToString("c0");
                    default:
                        return RewardCategory.ToString() + " " + rewardValue.ToString();
                }
            });
        }

        public async Task InitializeDataAsync()
        {
            await ExecuteMethodAsync(nameof(InitializeDataAsync), async () =>
            {
                // Maps each reward value to the cards that share it. Each value gets one header
                // row and then its own rows of cards.
                Dictionary<decimal, List<RedeemCardItem>> redeemCardDictionary = new Dictionary<decimal, List<RedeemCardItem>>();
                // Must run before PopulateRedeemCardItems, because each card's percentage and lock
                // state are computed from UserPoints.
                RetrievePointsFromDatabase();

                await PopulateRedeemCardItems();

                List<SeeAllFragmentItem> items = new List<SeeAllFragmentItem>();

                // The first card's Kind decides the grouping. Every card built by
                // PopulateRedeemCardItems carries the same category, so one card speaks for all.
                // An empty list adds no headers and no rows.
                var redeemCardItemCheck = RedeemCardItems.FirstOrDefault();
                if (redeemCardItemCheck != null)
                {
                    // Cards arrive sorted by value. For values 10, 10 and 25 this gives headers
                    // for 10 and 25 and the groups {10: [a, b], 25: [c]}.
                    if (redeemCardItemCheck.Kind != RewardCategory.subscription)
                    {
                        foreach (RedeemCardItem card in RedeemCardItems)
                        {
                            if (!redeemCardDictionary.ContainsKey(card.RewardValue))
                            {
                                SeeAllFragmentItem item_header = new SeeAllFragmentItem
                                {
                                    Kind = SeeAllFragmentKind.header,
                                    HeaderText = FormatHeader(card.RewardValue),
                                    HeaderValue = card.RewardValue
                                };

                                items.Add(item_header);

                                List<RedeemCardItem> redeem_card = new List<RedeemCardItem>();
                                redeem_card.Add(card);
                                redeemCardDictionary.Add(card.RewardValue, redeem_card);
                            }
                            else
                            {
                                redeemCardDictionary[card.RewardValue].Add(card);
                            }
                        }
                    }
                    else
                    {
                        //subscriptions, just add a single header
                        SeeAllFragmentItem item_header = new SeeAllFragmentItem
                        {
                            Kind = SeeAllFragmentKind.header,
                            HeaderText = "Subscriptions",
                            HeaderValue = 0
                        };
                        items.Add(item_header);
                        // All subscriptions share one group under key 0, matching the header's
                        // value of 0. The group is the RedeemCardItems list itself.
                        redeemCardDictionary.Add(0, RedeemCardItems);
                    }
                }

                // Packs each group's cards into rows that hold up to two cards each.
                foreach (var subcategory in redeemCardDictionary)
                {
                    // A new row object is created only after the previous one was added. A
                    // half-filled row carries over to the next card, which fills RewardTwo.
                    bool isAdded = false;
                    SeeAllFragmentItem item = new SeeAllFragmentItem();
                    int itemCounter = 1;

                    for (int i = 0; i < subcategory.Value.Count; i++)
                    {
                        if (isAdded)
                            item = new SeeAllFragmentItem();

                        // Charity rows use the subscription row kind, not a kind of their own.
                        switch (RewardCategory)
                        {
                            case RewardCategory.gift_card:
                                item.Kind = SeeAllFragmentKind.gift;
                                break;
                            case RewardCategory.subscription:
                                item.Kind = SeeAllFragmentKind.subscription;
                                break;
                            case RewardCategory.charity:
                                item.Kind = SeeAllFragmentKind.subscription;
                                break;
                        }

                        item.HeaderValue = subcategory.Key;

                        // Trace with three cards: at i=0, three remain, so a becomes RewardOne and
                        // the counter goes to 2. At i=1, b fills RewardTwo and the row is added.
                        // At i=2, one remains, so c becomes RewardOne with a hidden blank partner.
                        // That makes two rows.
                        if (itemCounter == 1)
                        {
                            if (subcategory.Value.Count - i == 1)
                            {
                                item.RewardOne = subcategory.Value[i];
                                item.RewardOne.IsCardVisible = true;

                                // An invisible placeholder keeps the two-column layout when a
                                // group has an odd number of cards.
                                item.RewardTwo = new RedeemCardItem();
                                item.RewardTwo.IsCardVisible = false;

                                items.Add(item);
                                itemCounter = 1;
                                isAdded = true;
                            }
                            else
                            {
                                item.RewardOne = subcategory.Value[i];
                                item.RewardOne.IsCardVisible = true;
                                itemCounter = 2;
                                isAdded = false;
                            }
                                
                        }
                        else
                        {
                            item.RewardTwo = subcategory.Value[i];
                            item.RewardTwo.IsCardVisible = true;
                            items.Add(item);
                            itemCounter = 1;
                            isAdded = true;
                        }

                    }
                }

                // OrderBy is stable. Each header was added to items before any row, so within a
                // value the header stays ahead of its rows, and the groups come out in ascending
                // value.
                SeeAllFragments = items.OrderBy(x => x.HeaderValue).ToList();
            });
        }

        /// <summary>
        /// gets all the rewards for a specific reward category and populates them into views
        /// </summary>
        protected async Task PopulateRedeemCardItems()
        {
            // Requests the rewards for this category, passing 100 along with it, and builds one
            // small card per reward. Each card links back to OnRewardTapped.
            await ExecuteMethodAsync(nameof(PopulateRedeemCardItems), async () =>
            {
                List<RedeemCardItem> cards = new List<RedeemCardItem>();

                // A reward with no photo gets a null Photo through the null-conditional access.
                foreach (var reward in await API.Application.GetRewardsByCategoryAsync(100, RewardCategory))
                {
                    cards.Add(new RedeemCardItem()
                    {
                        RewardId = reward.track_reward_id,
                        Brand = reward.reward_name,
                        Photo = reward.photo?.GetThumbDataWide().url,
                        Disclaimer = reward.disclaimer,
                        IsSmallCard = true,
                        PointsRequired = reward.points_required,
                        RewardValue = reward.reward_value,
                        Cost = FormatRewardCost(RewardCategory, reward.points_required, reward.reward_value),
                        PercentageEarned = CalculatePercentageEarned(reward.points_required),
                        PercentageEarnedFormatted = CalculateFormattedPercentageEarned(reward.points_required),
                        Kind = RewardCategory,
                        IsLockVisible = IsLockVisible(CalculatePercentageEarned(reward.points_required)),
                        OnRewardTapped = OnRewardTapped
                    });
                }

                // The same list instance is kept across loads: it is cleared and refilled rather
                // than replaced.
                if (RedeemCardItems == null)
                {
                    RedeemCardItems = new List<RedeemCardItem>();
                }
                RedeemCardItems.Clear();
                // Ascending value order here sets the order in which InitializeDataAsync creates
                // headers and pairs cards.
                cards = cards.OrderBy(item => item.RewardValue).ToList();
                foreach(var card in cards)
                {
                    RedeemCardItems.Add(card);
                }
            });
        }

        /// <summary>
        /// The lock is hidden only when all three hold: the user is approved, onboarding is
        /// completed or grandfathered, and the percentage equals 1.0. Because
        /// CalculatePercentageEarned caps at 1, 600 points against a 500-point reward gives 1.0 and
        /// an unlocked card.
        /// </summary>
        protected bool IsLockVisible(double percentageEarned)
        {
            return ExecuteFunction(nameof(IsLockVisible), () =>
            {
                if (VerificationStatus == VerificationStatus.approved)
                {
                    if (OnboardingStatus == OnboardingStatus.completed || OnboardingStatus == OnboardingStatus.grandfathered)
                    {
                        if (ValidationUtility.IsSignificantlyEqualTo(percentageEarned, 1.0))
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                return true;
            });
        }

        protected async Task OnRewardTapped(RedeemCardItem redeemCardItem)
        {
            await ExecuteMethodAsync(nameof(OnRewardTapped), async () =>
            {
                // Trapped users get the not-available alert before anything else is checked.
                // Onboarding statuses other than trapped, completed and grandfathered fall through
                // without any response.
                if (OnboardingStatus == OnboardingStatus.trapped)
                {
                    API.Dialogs.Alert(Text_Redeem_Body_Error_Not_Available, Text_Redeem_Title_Error_Not_Available);
                    return;
                }

                if (OnboardingStatus == OnboardingStatus.completed || OnboardingStatus == OnboardingStatus.grandfathered)
                {
                    switch (VerificationStatus)
                    {
                        case VerificationStatus.approved:
                            {
                                // The same full-points test that hides the lock. Only a fully
                                // earned reward opens the checkout page.
                                if (ValidationUtility.IsSignificantlyEqualTo(redeemCardItem.PercentageEarned, 1))
                                {
                                    var checkoutPage = new RewardCheckoutPage(redeemCardItem);
                                    await Navigation.PushAsync(checkoutPage);
                                }
                                else
                                {
                                    API.Dialogs.Alert(Text_Redeem_Body_Error_Not_Available, Text_Redeem_Title_Error_Not_Available);
                                    API.Analytics.TrackEvent("redeem", "tap", "error: not enough points");
                                }
                            }
                            break;
                        case VerificationStatus.not_verified:
                            {
                                API.Analytics.TrackEvent("redeem", "tap", "error: user not verified");
                                API.Dialogs.Alert(Text_Redeem_Body_Error_Get_Verified, Text_Redeem_Title_Error_Get_Verified);
                            }
                            break;
                        case VerificationStatus.approving:
                            API.Dialogs.Alert(Text_Redeem_Body_Error_Waiting_On_Verify, Text_Redeem_Title_Error_Waiting_On_Verify);
                            break;
                        case VerificationStatus.requested:
                            API.Dialogs.Alert(Text_Redeem_Body_Error_Waiting_On_Verify, Text_Redeem_Title_Error_Waiting_On_Verify);
                            break;
                        case VerificationStatus.attempted:
                            API.Dialogs.Alert(Text_Redeem_Body_Error_Waiting_On_Verify, Text_Redeem_Title_Error_Waiting_On_Verify);
                            break;
                        // retry_allowed shows the get-verified message, not the
                        // waiting-on-verify message used by the other pending states.
                        case VerificationStatus.retry_allowed:
                            API.Dialogs.Alert(Text_Redeem_Body_Error_Get_Verified, Text_Redeem_Title_Error_Get_Verified);
                            break;
                        case VerificationStatus.denied:
                            API.Dialogs.Alert(Text_Redeem_Body_Error_Denied, Text_Redeem_Title_Error_Denied);
                            break;
                        // Any status not listed shows the generic processing error and writes the
                        // status to the console.
                        default:
                            API.Dialogs.Alert(Text_Generic_ErrorProcessing);
                            Console.WriteLine(VerificationStatus.ToString());
                            break;
                    }
                }
            });
        }

        protected string FormatRewardCost(RewardCategory category, int points_required, decimal reward_value)
        {
            return ExecuteFunction(nameof(FormatRewardCost), () =>
            {
                string cost;
                // Decimal.Round with zero digits uses banker's rounding, so 12.5 becomes 12 and
                // 13.5 becomes 14. A 500-point gift card worth 5.00 reads "500 pts for $5".
                decimal roundedRewardValue = Decimal.Round(reward_value, 0);
                switch (category)
                {
                    case RewardCategory.gift_card:
                        cost = points_required.ToString() + " pts for $" + roundedRewardValue.ToString();
                        break;
                    case RewardCategory.subscription:
                        cost = points_required.ToString() + " pts for $" + roundedRewardValue.ToString();
                        break;
                    case RewardCategory.charity:
                        // Charity text adds a "Donate" prefix. Otherwise it uses the same
                        // points-for-dollars pattern as gift cards and subscriptions.
                        cost = "Donate " + points_required.ToString() + " pts for $" + roundedRewardValue.ToString();
                        break;
                    default:
                        // Categories outside the three known ones show only the point cost.
                        cost = "Redeem for " + points_required.ToString() + " pts";
                        break;
                }

                return cost;
            });
        }

        protected string CalculateFormattedPercentageEarned(int pointsRequired)
        {
            return ExecuteFunction(nameof(CalculateFormattedPercentageEarned), () =>
            {
                // Uses decimal arithmetic, so a pointsRequired of 0 throws DivideByZeroException
                // here, unlike the double version below.
                decimal pointsEarned = (decimal)UserPoints;
                decimal decimalPercentageEarned = pointsEarned / (decimal)pointsRequired;
                string percentageEarnedFormatted;
                // Ratios of 1 or more show a fixed "100 % earned". Otherwise "P0" rounds to a
                // whole percentage in the culture's format, so 250 of 500 points shows 50 with the
                // percent sign.
                if (decimalPercentageEarned >= 1)
                {
                    percentageEarnedFormatted = "100 % earned";
                }
                else
                {
                    percentageEarnedFormatted = decimalPercentageEarned.ToString("P0") + " earned";
                }

                return percentageEarnedFormatted;
            });
        }

        protected double CalculatePercentageEarned(int pointsRequired)
        {
            return ExecuteFunction(nameof(CalculatePercentageEarned), () =>
            {
                // Double division by zero gives infinity, which caps to 1 below. Zero points over
                // zero required gives NaN, which fails the comparison and is returned as is.
                var percentageEarned = (double)UserPoints / (double)pointsRequired;
                if(percentageEarned >=1)
                {
                    return 1;
                }
                return percentageEarned;
            });
        }

        protected void RetrievePointsFromDatabase()
        {
            ExecuteMethod(nameof(RetrievePointsFromDatabase), () =>
            {
                // The database handle is disposed when the block ends. Only the user's current
                // point count is kept.
                using (var database = API.GetDatabase())
                {
                    var user = database.GetUser();
                    UserPoints = user.current_points;
                }
            });
        }

        #region Command Buttons

        /// <summary>
        /// Built lazily on first read, so every binding shares one command instance.
        /// </summary>
        public Command NavigateBackCommand => _navigateBackCommand ?? (_navigateBackCommand = new Command(NavigateBack));

        #endregion

        #region Command Execution

        public void NavigateBack()
        {
            ExecuteMethod(nameof(NavigateBack), () =>
            {
                // PopAsync is started without being awaited, so NavigateBack returns before the
                // page is removed.
                Navigation.PopAsync();
            });
        }

        #endregion
    }
}
