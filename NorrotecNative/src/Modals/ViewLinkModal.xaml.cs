/*
 * Shows a mission in a modal page, whose view model gets the page's navigation and the mission and
 * is bound to the page, then runs its OnAppear each time the page appears.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Norrotec.SDK.Models;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewLinkModal : SVGContentPage
    {
        public ViewLinkModal(MissionSlim mission) : base($"{nameof(ViewLinkModal)}")
        {
            InitializeComponent();
            TrackPrefix = $"{nameof(ViewPhotoModal)}";
            ViewModel = new ViewLinkModalViewModel(Navigation, mission);
            // The bound instance is the one kept in ViewModel, so OnAppearing acts on the same
            // object the XAML shows.
            BindingContext = ViewModel;
        }

        public ViewLinkModalViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();
                ViewModel.OnAppear();
            });
        }
    }
}
