/*
 * Shows the checkout page for one redeem card item, building its view model from the page's
 * navigation and that item, then notifying the view model on each appearance.
 */
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Redeem
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardCheckoutPage : SVGContentPage
    {
        public RewardCheckoutPage(RedeemCardItem redeemCardItem) : base(nameof(RewardCheckoutPage))
        {
            InitializeComponent();
            ViewModel = new RewardCheckoutViewModel(Navigation, redeemCardItem);
            // Assigned after InitializeComponent, so the XAML bindings resolve against this view
            // model.
            BindingContext = ViewModel;
        }

        public RewardCheckoutViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();

                // Runs after base.OnAppearing, inside the same ExecuteMethod call.
                ViewModel.OnAppear();
            });
        }
    }
}
