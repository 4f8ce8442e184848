/*
 * Backs the reward checkout page, which shows the reward, the user's email and the terms. The
 * redeem button pushes the order-complete popup only when the terms box is ticked and the
 * three-second tap cooldown has ended. Every tap restarts that cooldown. The button colour follows
 * TermsSelected through the OnPropertyChanged override rather than through the view.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Redeem;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class RewardCheckoutViewModel : BaseViewModel
    {
        public RewardCheckoutViewModel(INavigation navigation, RedeemCardItem redeemCardItem) : base(nameof(RewardCheckoutViewModel), navigation, "Redeem Detail")
        {
            RedeemCardItem = redeemCardItem;
            InitilizeUI();
        }

        #region Bound Properties

        public string Text_Merchant_Disclaimer_H1 => API.Localize(I18NToken.Redeem_Checkout_Merchant_Disclaimer_H1, "Merchant Disclaimer");
        public string Text_Need_To_Know_H1 => API.Localize(I18NToken.Redeem_Checkout_Need_To_Know_H1, "Need to know");
        public string Text_Need_To_Know_P1 => API.Localize(I18NToken.Redeem_Checkout_Need_To_Know_P1, "Within 48hrs you will receive an email with your redemption code at:");
        public string Text_Need_To_Know_P2 => API.Localize(I18NToken.Redeem_Checkout_Need_To_Know_P2, "If this email is not correct, please email support@rewardsapp.example.");
        public string Text_Need_To_Know_P3 => API.Localize(I18NToken.Redeem_Checkout_Need_To_Know_P3, "Once you tap on Redeem below, your points are deducted from your account.");
        public string Text_Need_To_Know_P4 => API.Localize(I18NToken.Redeem_Checkout_Need_To_Know_P4, "The email with your redemption code will be addressed from noreply@tangocard.com.");
        public string Text_Accept_Terms_H1 => API.Localize(I18NToken.Redeem_Checkout_Accept_Terms_H1, "Accept terms");
        public string Text_Accept_Terms_P1 => API.Localize(I18NToken.Redeem_Checkout_Accept_Terms_P1, "I understand that this is a non-refundable purchase and I agree to Obvetix’s Terms of Service");

        public RedeemCardItem RedeemCardItem { get; set; }
        /// <summary>
        /// These three are plain auto-properties without SetProperty, so setting them raises no
        /// change notification; InitilizeUI sets them during construction.
        /// </summary>
        public string RedeemButtonText { get; set; }
        public string UserEmail { get; set; }
        public bool IsButtonTimerFinished { get; set; }

        private bool _termsSelected;
        public bool TermsSelected
        {
            get => _termsSelected;
            set => SetProperty(ref _termsSelected, value);
        }
        private string _buttonBackground;
        public string ButtonBackground
        {
            get => _buttonBackground;
            set => SetProperty(ref _buttonBackground, value);
        }
        #endregion

        #region Actions

        public System.Func<Task> OnCheckoutComplete = null;

        #region Commands

        Command _NavigateBackCommand;
        public Command NavigateBackCommand
        {
            get => _NavigateBackCommand ??= new Command(async () => await NavigateBack());
        }

        public Task NavigateBack()
        {
            return ExecuteMethodAsync(async () =>
            {
                await Navigation.PopAsync();
            });
        }
        Command _redeemRewardTappedCommand;
        public Command RedeemRewardTappedCommand
        {
            get => _redeemRewardTappedCommand ??= new Command(async () => await RedeemRewardTapped());
        }
        /// <summary>
        /// A tap while IsButtonTimerFinished is false pushes nothing. Every path ends by calling
        /// StartButtonTimer, including the alert path. So a user who sees the terms alert, ticks
        /// the box and taps again within three seconds gets no popup until the delay ends.
        /// </summary>
        public Task RedeemRewardTapped()
        {
            return ExecuteMethodOrSkipAsync(async () =>
            {
                if (IsButtonTimerFinished)
                {
                    if (TermsSelected)
                    {
                        await PopupNavigation.Instance.PushAsync(new RewardOrderCompletePage(RedeemCardItem));
                    }
                    else
                    {
                        API.Dialogs.Alert("Please accept the terms at the bottom of the page.");
                    }
                }
                await StartButtonTimer();
            });
        }
        #endregion

        public void InitilizeUI()
        {
            ExecuteMethod(() =>
            {
                // For PointsRequired 500 this gives "Redeem for 500pts", with no space before
                // "pts".
                RedeemButtonText = "Redeem for " + RedeemCardItem.PointsRequired.ToString() + "pts";
                UserEmail = API.Application.CurrentUser.email;
                // Grey matches the unticked terms state; OnPropertyChanged switches it to blue
                // once TermsSelected becomes true.
                ButtonBackground = "#BDBCC2";
                IsButtonTimerFinished = true;
            });
        }

        protected Task StartButtonTimer()
        {
            return ExecuteMethodOrSkipAsync(async () =>
            {
                // The flag is cleared for 3000 ms and then restored, which forms the cooldown that
                // RedeemRewardTapped checks.
                IsButtonTimerFinished = false;
                await Task.Delay(3000);
                IsButtonTimerFinished = true;
            });
        }
        //Note thha this is required for the properties to be updated on UI
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            ExecuteMethod(() =>
            {
                base.OnPropertyChanged(propertyName);

                // Setting ButtonBackground below calls this method again with its own name, which
                // fails this check, so there is no repeated update.
                if (propertyName == nameof(TermsSelected))
                {
                    if (TermsSelected)
                    {
                        ButtonBackground = "#2979FF";
                    }
                    else
                    {
                        ButtonBackground = "#BDBCC2";
                    }
                }
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(() =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Redeem: Detail");
                API.SegmentAnalytics.TrackRewardOrderViewed(RedeemCardItem);
            });
        }

        #endregion
    }
}
