/*
 * Shows the rewards of one category: the constructor builds a view model from the page's
 * navigation and that category and binds the page to it, and each time the page appears the view
 * model's OnAppear runs.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Pages.Fragments.Redeem;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.SDK.Models;

namespace Norrotec.Native.Pages.Redeem
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RedeemSeeAllPage : BaseContentPage
    {

		public RedeemSeeAllViewModel ViewModel { get; set; }

		public RedeemSeeAllPage(RewardCategory rewardCategory) : base(nameof(RedeemSeeAllPage))
		{
            InitializeComponent();
            ViewModel = new RedeemSeeAllViewModel(Navigation, rewardCategory);
            // XAML bindings on this page resolve against ViewModel from here on.
            this.BindingContext = ViewModel;
		}

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () => 
            {
                base.OnAppearing();
                // Runs after the base handler, on every appearance rather than once.
                ViewModel.OnAppear();
            });
        }
    }
}
