/*
 * Shows the welcome onboarding page, creates its view model from the page's navigation, binds the
 * page to it and tells it each time the page appears.
 */
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Onboarding
{
    public partial class WelcomePage : Elements.SVGContentPage
    {
        public WelcomePage() : base(nameof(WelcomePage))
        {
            InitializeComponent();

            ViewModel = new WelcomeViewModel(Navigation);
            BindingContext = ViewModel;
        }
        public WelcomeViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            // Base appearance handling runs before the view model's OnAppear, both inside the
            // action passed to ExecuteMethod.
            base.ExecuteMethod("OnAppearing", () =>
            {
                base.OnAppearing();
                ViewModel.OnAppear();
            });
        }
    }
}
