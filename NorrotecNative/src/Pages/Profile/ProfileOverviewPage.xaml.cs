/*
 * Runs a Xamarin.Forms profile page that forwards appearing to its view model and swaps a loading
 * panel for the profile panel with fades. The page passes itself to the view model as its visual.
 */
using Norrotec.Native.Controls;
using Norrotec.Native.Controls.Animations;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Profile {
    public partial class ProfileOverviewPage : BaseContentPage, IProfileOverviewVisual {

        public ProfileOverviewPage()
            : base( "ProfileOverviewPage" )
        {
            InitializeComponent();

            // Passing this lets the view model reach ShowProfileComponentAsync through
            // IProfileOverviewVisual.
            ViewModel = new ProfileOverviewViewModel( Navigation, this );
            BindingContext = ViewModel;

        }

        public ProfileOverviewViewModel ViewModel { get; set; }

        protected override void OnAppearing() {
            ExecuteMethod( nameof( OnAppearing ), () => {

                base.OnAppearing();

                ViewModel.OnAppear();
            } );
        }

        public async System.Threading.Tasks.Task ShowProfileComponentAsync()
        {
            await ExecuteMethodAsync( nameof( ShowProfileComponentAsync ), async () => {

                // Awaiting the 250 ms fade hides the loading panel only after it has faded out.
                await stkLoading.FadeTo( 0, 250 );
                stkLoading.IsVisible = false;

                // Zero opacity before showing keeps the panel from flashing fully visible before
                // its fade-in.
                stkProfile.Opacity = 0;
                stkProfile.IsVisible = true;

                await stkProfile.FadeTo( 1, 400 );

            } );
        }
    }
}
