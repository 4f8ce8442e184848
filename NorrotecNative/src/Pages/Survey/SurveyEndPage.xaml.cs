/*
 * Shows the end-of-survey page: the constructor creates a MissionSurveyEndViewModel from this
 * page's Navigation and the route and binds it, and the back-button and appearing overrides pass
 * through ExecuteFunction and ExecuteMethod to that view model.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Survey
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyEndPage : SVGContentPage
    {
        public SurveyEndPage(ActionRouteInfo route) : base ("SurveyEndPage")
        {
            InitializeComponent();
            ViewModel = new MissionSurveyEndViewModel(Navigation, route);
            BindingContext = ViewModel;
        }

        public MissionSurveyEndViewModel ViewModel { get; set; }

        protected override bool OnBackButtonPressed()
        {
            return ExecuteFunction(nameof(OnBackButtonPressed), () =>
            {
                // Cancel(false) is started without being awaited, so the handler returns at once;
                // returning true tells Xamarin.Forms the press is handled, which stops the default
                // back navigation.
                ViewModel.Cancel(false).ConfigureAwait(false);
                return true;
            });
        }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                // The base appearing logic runs before the view model's OnAppear.
                base.OnAppearing();
                ViewModel.OnAppear();
            });
        }
    }
}
