/*
 * Shows the survey start screen, binding it to a MissionSurveyViewModel built from the route and
 * passing appearing and back-button events to that model through the base page's ExecuteMethod and
 * ExecuteFunction wrappers.
 */
using Norrotec.Native.ViewModels;

using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Survey
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyStartPage : Elements.SVGContentPage
    {
        public SurveyStartPage(ActionRouteInfo route) : base("SurveyStartPage")
        {
            InitializeComponent();

            ViewModel = new MissionSurveyViewModel(Navigation, route);
            BindingContext = ViewModel;
        }

        public MissionSurveyViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();
                ViewModel.OnAppear();
            });
        }
        protected override bool OnBackButtonPressed()
        {
            return ExecuteFunction(nameof(OnBackButtonPressed), () =>
            {
                // Cancel runs without being awaited; returning true marks the back press as
                // handled, so Xamarin.Forms does not pop the page itself.
                ViewModel.Cancel(false).ConfigureAwait(false);
                return true;
            });

        }
    }
}
