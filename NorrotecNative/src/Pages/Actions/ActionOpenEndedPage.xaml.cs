/*
 * Xamarin.Forms page for an open-ended action: it builds and binds a view model from the route,
 * forwards appear and disappear events to it, fades out a covering overlay unless the route
 * disables fade-in, and sends the back button to the view model's cancel.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ActionOpenEndedPage : SVGContentPage
	{
        /// <summary>
        /// View Model of the Open Ended Action
        /// </summary>
        public ActionOpenEndedViewModel ViewModel { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ActionOpenEndedPage(ActionRouteInfo route) : base(nameof(ActionOpenEndedPage))
        {
            // Must run first so that vwOverlay exists before its visibility is set below.
            InitializeComponent();

            this.ViewModel = new ActionOpenEndedViewModel(this.Navigation, route);
            this.BindingContext = this.ViewModel;

            // If fade-in is disabled, the overlay starts hidden, so OnAppearing skips the
            // animation.
            vwOverlay.IsVisible = !this.ViewModel.Route.DisableFadeIn;
        }

        protected override void OnAppearing()
        {
            this.ExecuteMethodAsync(nameof(this.OnAppearing), async () =>
            {
                base.OnAppearing();
                this.ViewModel.OnAppear();

                if (this.vwOverlay.IsVisible)
                {
                    // Hidden only after the 250 ms fade completes.
                    await this.vwOverlay.FadeTo(0.0, 250, Easing.Linear);
                    this.vwOverlay.IsVisible = false;
                }
            });
        }

        protected override void OnDisappearing()
        {
            this.ExecuteMethod(nameof(this.OnDisappearing), () =>
            {
                base.OnDisappearing();
                this.ViewModel.OnDisappear();
            });
        }

        protected override bool OnBackButtonPressed() =>
            this.ExecuteFunction<bool>(nameof(this.OnBackButtonPressed), () =>
            {
                // Not awaited; returning true marks the press handled, so Xamarin.Forms does not
                // pop the page itself.
                this.ViewModel.Cancel(false).ConfigureAwait(false);

                return true;
            });
    }
}
