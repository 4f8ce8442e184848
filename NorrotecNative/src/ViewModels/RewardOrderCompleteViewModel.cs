/*
 * Backs the order-complete popup, which submits the reward request once, the first time the popup
 * appears. On success it may push the rating popup, then sets the success state and stores the
 * returned user. It then refreshes the current user, broadcasts PointsChanged and sends analytics.
 * On failure it sets the error state and asks whether to retry. A retry runs the whole request
 * again, while going back removes the page beneath and this popup.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Controls.Animations;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Modals;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class RewardOrderCompleteViewModel : BaseViewModel
    {
        public RewardOrderCompleteViewModel(INavigation navigation, RedeemCardItem redeemCardItem) : base(nameof(RewardOrderCompleteViewModel), navigation, "Redeem completed transaction")
        {
            this.RedeemCardItem = redeemCardItem;
            // Blue from the start, since this popup has no terms gate like the checkout page.
            ButtonBackground = "#2979FF";
        }

        #region Bound Properties
        public string Text_Redeem_Order_Complete_H1 => API.Localize(I18NToken.Redeem_Order_Complete_H1, "Order complete!");
        public string Text_Redeem_Order_Complete_P1 => API.Localize(I18NToken.Redeem_Order_Complete_P1, "Your redemption information will be emailed to you within 48hrs.");
        public string Text_Redeem_Order_Complete_Button => API.Localize(I18NToken.Redeem_Order_Complete_Button, "Back to Redeem");
        public string Text_Redeem_Order_Error_P1 => API.Localize(I18NToken.Redeem_Order_Error_P1, "We've encountered a problem while submitting your order. Would you like to try again?");

        RedeemCardItem RedeemCardItem { get; set; }

        private string _buttonBackground;
        public string ButtonBackground
        {
            get => _buttonBackground;
            set => SetProperty(ref _buttonBackground, value);
        }

        private LoadingAnimationState _uploadingAnimation;
        public LoadingAnimationState UploadingAnimation
        {
            get => _uploadingAnimation;
            set => SetProperty(ref _uploadingAnimation, value);
        }

        private bool _isComplete;
        public bool IsComplete
        {
            get => _isComplete;
            set => SetProperty(ref _isComplete, value);
        }

        /// <summary>
        /// Read from the current user on each access, so values change after
        /// RefreshLocalCurrentUser runs.
        /// </summary>
        public VerificationStatus VerificationStatus => API.Application.CurrentUser.verification_status;

        public OnboardingStatus OnboardingStatus => API.Application.CurrentUser.onboarding_status;

        #endregion

        #region Methods

        #region Commands

        Command _NavigateBackCommand;
        public Command NavigateBackCommand
        {
            get => _NavigateBackCommand ??= new Command(async () => await NavigateBack());
        }

        /// <summary>
        /// Returns the page stack to its root first, then removes the topmost popup.
        /// </summary>
        public Task NavigateBack()
        {
            return ExecuteMethodAsync(async () =>
            {
                await Navigation.PopToRootAsync();
                await PopupNavigation.Instance.PopAsync();
            });
        }
        #endregion

        /// <summary>
        /// Set on the first OnAppear and never cleared, so one instance sends at most one automatic
        /// request; later requests come only from the retry dialog.
        /// </summary>
        private bool _orderRequested;

        public override void OnAppear()
        {
            ExecuteMethod(() =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Redeem: Completed Transaction");
                // Not awaited: the order is sent in the background the first time the page appears;
                // later appearances do not submit a new award request.
                if (!_orderRequested)
                {
                    _orderRequested = true;
                    RedeemRewardAsync();
                }
            });
        }

        public Task RedeemRewardAsync()
        {
            return ExecuteMethodAsync(async () =>
            {
                // Cleared on every attempt, including retries, so the view shows an unfinished
                // order until a success.
                IsComplete = false;
                var task = API.Application.ExecuteSDK(sdk => sdk.ProtocolRedeem.RequestRewardAsync(new RewardInput
                {
                    track_reward_id = RedeemCardItem.RewardId
                }));
                ItemResult<UserSlim> item = await task;

                if (item.IsSuccess())
                {
                    var reviewPopupViewModel = new ReviewPopupViewModel(Navigation);

                    // The rating popup, when allowed, is awaited before the success state is set,
                    // and it sits above this popup.
                    if (reviewPopupViewModel.CanUserReview())
                    {
                        var ReviewPopup = new ReviewPopup(reviewPopupViewModel);
                        await PopupNavigation.Instance.PushAsync(ReviewPopup);
                        
                    }


                    UploadingAnimation = LoadingAnimationState.success;
                    IsComplete = true;
                    // The stored user is replaced before RefreshLocalCurrentUser is called, and
                    // PointsChanged is sent only after both.
                    using (var db = API.GetDatabase())
                    {
                        db.ReplaceUser(item.item, false);
                    }
                    //User is updated, refresh current user
                    API.Application.RefreshLocalCurrentUser();
                    //Send Reward Points Updated for Home
                    Xamarin.Forms.MessagingCenter.Send<INorrotecApplication>(API.Application, "PointsChanged");

                    // With Brand "Acme", PointsRequired 500 and a Kind value, the label reads
                    // "name: Acme | category: <Kind> | value: 500".
                    API.Analytics.TrackEvent("redeem", "success", "name: " + RedeemCardItem.Brand + " | category: " + RedeemCardItem.Kind.ToString() + " | value: " + RedeemCardItem.PointsRequired.ToString());
                    API.Analytics.TrackEvent("redeem", "success");
                    API.SegmentAnalytics.TrackRewardOrderSubmitted(RedeemCardItem);
                    API.SegmentAnalytics.IdentifyWithPoints(item.item.total_points);
                }
                else
                {
                    API.Analytics.TrackEvent("redeem", "error", "error: server error | message: " + item.message);
                    API.SegmentAnalytics.TrackErrorEvent("Reward Order Error", ErrorSource.backend, item.message, Text_Redeem_Order_Error_P1);
                    UploadingAnimation = LoadingAnimationState.error;
                    ConfirmConfig settings = new ConfirmConfig()
                    {
                        OkText = Text_Generic_TryAgain,
                        CancelText = Text_Generic_GoBack,
                        Message = Text_Redeem_Order_Error_P1,
                        Title = Text_Generic_Error
                    };

                    // The dialog gives true for Try Again and false for Go Back.
                    bool retry = await API.Dialogs.ConfirmAsync(settings);

                    if (retry)
                    {
                        // Calls this method again, so the request, state changes and dialog repeat
                        // until a success or Go Back; this code sets no retry limit.
                        await RedeemRewardAsync();
                    }
                    else
                    {
                        // Pops the page beneath first, then this popup.
                        await Navigation.PopAsync();
                        await PopupNavigation.Instance.PopAsync();
                    }
                }
            });
        }

        #endregion
    }
}
