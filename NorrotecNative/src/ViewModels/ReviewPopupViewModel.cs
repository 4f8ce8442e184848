/*
 * Backs the app-rating popup and decides whether it may be shown at all. CanUserReview combines
 * stored preferences with the current user's verification, onboarding and reward status, and
 * another view model calls it before pushing the popup. Each of the three buttons (rate, remind
 * later, never ask) sends analytics with the on-screen texts and an action kind. It then closes
 * the popup and writes preferences that the next CanUserReview call reads back. The "first prompt
 * seen" flag is read once, in the constructor, and decides whether the dismiss-forever text is
 * reported.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Norrotec.Native.Core;
using Norrotec.Native.Core.AppPreferences;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ReviewPopupViewModel : BaseViewModel
    {
        /// <summary>
        /// Copy of the stored "first prompt seen" preference, loaded once by InitUI; Close and
        /// CloseForever update the preference but not this field, so only a new instance sees the
        /// change.
        /// </summary>
        private bool _wasFirstPromptSeen;

        public ReviewPopupViewModel(INavigation navigation) : base(nameof(ReviewPopupViewModel), navigation, "Redeem Rating Prompt")
        {
            InitUI();
        }

        #region UI string translations

        public string ReviewPopup_Title => API.Localize(I18NToken.ReviewPopup_Title, "Do you love Obvetix?");

        public string ReviewPopup_Body => API.Localize(I18NToken.ReviewPopup_Body, "Thanks for using Obvetix! How are you enjoying the app so far?");

        public string ReviewPopup_Button_Dismiss_Forever => API.Localize(I18NToken.ReviewPopup_Button_Dismiss_Forever, "Do not ask me this again");

        public string ReviewPopup_Button_Dismiss => API.Localize(I18NToken.ReviewPopup_Button_Dismiss, "It's alright, I guess");

        public string ReviewPopup_Button_Review => API.Localize(I18NToken.ReviewPopup_Button_Review, "Yes, I love it!");

        #endregion

        #region UI Properties

        public bool WasFirstPromptSeen
        {
            get => _wasFirstPromptSeen;
            set => SetProperty(ref _wasFirstPromptSeen, value);
        }

        #endregion

        #region Commands


        Command _attemptSystemRatingModalCommand;
        public Command AttemptSystemRatingModalCommand
        {
            get => _attemptSystemRatingModalCommand ??= new Command(async () => await AttemptSystemRatingModal());
        }

        /// <summary>
        /// Gives an empty string before the first prompt has been dismissed, so analytics report no
        /// third button on a first showing. After a Close, a new instance reads true here and
        /// reports the dismiss-forever text.
        /// </summary>
        protected string GetDismissForeverTextIfNotShownFirstTime()
        {
            return ExecuteFunction(() => !WasFirstPromptSeen ? string.Empty : ReviewPopup_Button_Dismiss_Forever);
        }

        /// <summary>
        /// The popup is removed before RateApp is called. Setting the user-rated flag to true makes
        /// every later CanUserReview call return false, whatever the date.
        /// </summary>
        protected Task AttemptSystemRatingModal()
        {
            return ExecuteMethodAsync(async () =>
            {
                API.Analytics.TrackEvent("redeem rating prompt", "tap", "love obvetix");
                API.SegmentAnalytics.TrackReviewPopUpTapped(ReviewPopup_Title,
                    ReviewPopup_Body,
                    ReviewPopup_Button_Review, 
                    ReviewPopup_Button_Dismiss,
                    GetDismissForeverTextIfNotShownFirstTime(),
                    Models.App.PopupActionKind.confirmation.ToString());
                await Navigation.PopPopupAsync();
                API.AppRating.RateApp();
                AppPreferencesUtility.SetLastReviewPromptDateNow();
                AppPreferencesUtility.SetUserRatedApp(true);
            });
        }

        Command _closeCommand;
        public Command CloseCommand
        {
            get => _closeCommand ??= new Command(async () => await Close());
        }

        /// <summary>
        /// Marks the first prompt as seen, so the next popup reports the dismiss-forever option.
        /// Storing the date now restarts the waiting period that CanUserReview checks.
        /// </summary>
        public Task Close()
        {
            return ExecuteMethodAsync(async () =>
            {
                API.Analytics.TrackEvent("redeem rating prompt", "tap", "remind me later");
                API.SegmentAnalytics.TrackReviewPopUpTapped(ReviewPopup_Title,
                    ReviewPopup_Body,
                    ReviewPopup_Button_Review,
                    ReviewPopup_Button_Dismiss,
                    GetDismissForeverTextIfNotShownFirstTime(),
                    Models.App.PopupActionKind.negative.ToString());
                await Navigation.PopPopupAsync(); 
                AppPreferencesUtility.SetFirstReviewPomptSeen(true);
                AppPreferencesUtility.SetLastReviewPromptDateNow();

            });
        }

        Command _closeForeverCommand;
        public Command CloseForeverCommand
        {
            get => _closeForeverCommand ??= new Command(async () => await CloseForever());
        }

        /// <summary>
        /// Reports the dismiss-forever text directly rather than through
        /// GetDismissForeverTextIfNotShownFirstTime. Turning off the wants-review-prompt preference
        /// makes CanUserReview return false from then on.
        /// </summary>
        protected Task CloseForever()
        {
            return ExecuteMethodAsync(async () =>
            {
                API.Analytics.TrackEvent("redeem rating prompt", "tap", "don't ask me again");
                API.SegmentAnalytics.TrackReviewPopUpTapped(ReviewPopup_Title,
                    ReviewPopup_Body,
                    ReviewPopup_Button_Review,
                    ReviewPopup_Button_Dismiss,
                    ReviewPopup_Button_Dismiss_Forever,
                    Models.App.PopupActionKind.permanent_negative.ToString());
                await Navigation.PopPopupAsync();
                AppPreferencesUtility.SetLastReviewPromptDateNow();
                AppPreferencesUtility.SetFirstReviewPomptSeen(true);
                AppPreferencesUtility.SetUserWantReviewPrompt(false);
            });
        }
        #endregion

        /// <summary>
        /// Sends the view event with the same texts as the tap events, so a view and its later tap
        /// carry matching button labels.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethod(() =>
            {
                base.OnAppear();
                API.SegmentAnalytics.TrackReviewPopUpViewed(
                    ReviewPopup_Title, 
                    ReviewPopup_Body,
                    ReviewPopup_Button_Review, 
                    ReviewPopup_Button_Dismiss,
                    GetDismissForeverTextIfNotShownFirstTime());
            });
        }

        protected void InitUI()
        {
            ExecuteMethod(() =>
            {
                WasFirstPromptSeen = AppPreferencesUtility.HasFirstReviewPromptBeenSeen();
            });
        }

        /// <summary>
        /// Returns true only when all of these hold: the user is eligible, has not rated, still
        /// wants prompts, and the waiting period since the last prompt has passed. In production
        /// the wait is two months, so a prompt on the 10th allows another from the 10th two months
        /// later. In other builds it is two minutes, so a prompt at 10:00 allows another from
        /// 10:02.
        /// </summary>
        public bool CanUserReview() => ExecuteFunction(() =>
        {
            var hasUserRatedApp = AppPreferencesUtility.HasUserRatedApp();
            var doesUserWantReviewPrompt = AppPreferencesUtility.DoesUserWantReviewPrompt();

            //Get the last prompt shown

            var lastReviewPromptDate = AppPreferencesUtility.GetLastReviewPromptDate();

            // Adding 2 months to last prompt shown            
            var datePlusTwoMonths = lastReviewPromptDate.AddMonths(2);

            //When is production change to 2 months
            if(!AppAssumptions.IsProduction)
            {
                datePlusTwoMonths = lastReviewPromptDate.AddMinutes(2);
            }
            // Eligibility needs an approved verification, an onboarding status of completed or
            // grandfathered, and a last_reward_utc value.
            bool canPromptBeRequested = API.Application.CurrentUser.verification_status == VerificationStatus.approved
            && (API.Application.CurrentUser.onboarding_status == OnboardingStatus.completed
            || API.Application.CurrentUser.onboarding_status == OnboardingStatus.grandfathered)
            && API.Application.CurrentUser.last_reward_utc.HasValue;

            if (canPromptBeRequested && !hasUserRatedApp && doesUserWantReviewPrompt)
            {
                // DateTimeOffset.MinValue stands for "never prompted" and passes here as well.
                if (datePlusTwoMonths <= DateTimeOffset.UtcNow || lastReviewPromptDate == DateTimeOffset.MinValue)
                {
                    //if current date minus 2monht is greater or equal that lastReviewPromptDate then allow it to prompt
                    // to simualte first time prompt show the system default year so it can be promopt
                    return true;
                }
            }
            return false;
        });
    }
}
