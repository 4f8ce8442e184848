/*
 * Loads the onboarding screen from its compiled XAML, then creates a view model around the page's
 * navigation and makes it the data source for bindings.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Onboarding {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnboardingPage : SVGContentPage {
        public OnboardingPage() : base(nameof(OnboardingPage)) {
            InitializeComponent();
            ViewModel = new OnboardingViewModel(Navigation);
            // Bindings declared in the XAML resolve against this same view model instance.
            BindingContext = ViewModel;
        }

        public OnboardingViewModel ViewModel { get; set; }
    }
}
