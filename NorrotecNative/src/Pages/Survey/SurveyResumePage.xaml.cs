/*
 * Shows a survey resume screen whose state lives in a MissionSurveyResumeViewModel, built from the
 * page's navigation, cell and to-do view model, and tells it each time the page appears.
 */
using Norrotec.Native.ViewModels;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Xaml;

using Norrotec.Native.Models.UI;
using Xamarin.Essentials;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Survey
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyResumePage : SVGContentPage
    {
        public SurveyResumePage(ToDoViewModel toDoViewModel, Cell cell) : base("SurveyResumePage")
        {
            InitializeComponent();
            ViewModel = new MissionSurveyResumeViewModel(Navigation, cell, toDoViewModel);
            // Set only after the view model exists, so the page's bindings resolve against it.
            BindingContext = ViewModel;
        }
        public MissionSurveyResumeViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            // The base appearance logic runs before the view model's OnAppear.
            ExecuteMethod(nameof(OnAppearing), () => {
                base.OnAppearing();
                ViewModel.OnAppear();
            });
        }
    }
}
