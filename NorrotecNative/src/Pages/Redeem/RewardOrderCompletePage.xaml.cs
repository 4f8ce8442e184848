/*
 * Shows a popup page for one completed reward order: the constructor builds a view model from the
 * page's navigation and the given redeem card item and binds the page to it, and each appearance
 * forwards to the view model's OnAppear.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Redeem
{
    public partial class RewardOrderCompletePage : PopupContentPage
    {
        public RewardOrderCompletePage(RedeemCardItem redeemCardItem)
            : base(nameof(RewardOrderCompletePage))
        {
            InitializeComponent();

            ViewModel = new RewardOrderCompleteViewModel(Navigation, redeemCardItem);
            // Assigned only after the view model is created, so the XAML bindings resolve against
            // it rather than against null.
            BindingContext = ViewModel;
        }

        public RewardOrderCompleteViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), delegate
            {
                base.OnAppearing();

                ViewModel.OnAppear();
            });
        }
    }
}
