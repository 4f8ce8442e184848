/*
 * Drives a ranking page's animations from the state of its view model. The constructor builds the
 * view model from the route and shows a covering overlay unless the route disables fade-in.
 * OnAppearing fades that overlay out. The page handles the view model's PropertyChanged only while
 * it is shown. IsSubmitting plays a start animation that hands off to a progress animation, and
 * ShowSelector slides the selector panel up from below or back down. The back button is routed to
 * the view model's cancel.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionGridRankPage : SVGContentPage
    {
        private Command _selectorDownCommand;

        public ActionGridRankPage(ActionRouteInfo route) : base("ActionGridRankPage")
        {
            InitializeComponent();

            ViewModel = new ActionGridRankViewModel(Navigation, route);
            BindingContext = ViewModel;

            vwOverlay.IsVisible = !ViewModel.Route.DisableFadeIn;
        }

        public ActionGridRankViewModel ViewModel { get; set; }

        #region Events

        protected override void OnAppearing()
        {
            ExecuteMethodAsync(nameof(OnAppearing), async () => {
                base.OnAppearing();

                ViewModel.OnAppear();

                // Removing before adding keeps a single subscription when the page appears again.
                // Without it, each change would run the handler once per earlier appearance.
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;

                if (vwOverlay.IsVisible) {
                    await vwOverlay.FadeTo(0, 250);
                    vwOverlay.IsVisible = false;
                }
            });
        }

        protected override void OnDisappearing()
        {
            ExecuteMethod(nameof(OnDisappearing), () => {
                base.OnDisappearing();
                
                // Unsubscribing here stops animations from being started on a page that is not
                // shown.
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            });
        }

        protected override bool OnBackButtonPressed()
        {
            return ExecuteFunction(nameof(OnBackButtonPressed), () => {
                // The cancel task is not awaited. Returning true suppresses the platform's default
                // back navigation, so leaving the page is up to the view model.
                ViewModel.Cancel(false).ConfigureAwait(false);
                return true;
            });
        }

        // Events

        private void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs args)
        {
            ExecuteMethod(nameof(ViewModel_PropertyChanged), () => {
                if (args.PropertyName == nameof(ViewModel.IsSubmitting)) {
                    // A new submission shows only the start animation. animStart_OnFinish then
                    // swaps in the progress animation.
                    if (ViewModel.IsSubmitting) {
                        animStart.IsVisible = true;
                        animProgress.IsVisible = false;
                        animStart.PlayAnimation();
                    } else {
                        animStart.IsVisible = false;
                        animProgress.IsVisible = false;
                    }
                }

                if (args.PropertyName == nameof(ViewModel.ShowSelector)) {
                    if (ViewModel.ShowSelector) {
                        // The returned task is not awaited, so the handler returns before the
                        // slide finishes.
                        animateSelectorUp();
                    } else {
                        animateSelectorDown();
                    }
                }
            });
        }

        /// <summary>
        /// If submitting has already ended when the start animation finishes, both animations are
        /// hidden instead of the progress one starting.
        /// </summary>
        private void animStart_OnFinish(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(animStart_OnFinish), () => {
                if (ViewModel.IsSubmitting) {
                    animProgress.IsVisible = true;
                    animProgress.PlayAnimation();

                    animStart.IsVisible = false;
                } else {
                    animStart.IsVisible = false;
                    animProgress.IsVisible = false;
                }
            });
        }

		#endregion

        #region Methods

        private Task animateSelectorUp()
        {
            return ExecuteMethodAsync(nameof(animateSelectorUp), async () => {
                // Resetting to the off-screen position first makes every slide begin from below,
                // wherever the panel was left.
                placeSelectorOffScreen();

                await SelectorComponent.TranslateTo(0, 0, 250);
            });
        }

        private Task animateSelectorDown()
        {
            return ExecuteMethodAsync(nameof(animateSelectorDown), async () => {
                // Translating by the panel's own height moves it fully below its laid-out
                // position. For a 300-unit-high panel, that is a Y offset of 300.
                await SelectorComponent.TranslateTo(0, SelectorComponent.Height, 250);
            });
        }
        
        private void placeSelectorOffScreen()
        {
            ExecuteMethod(nameof(placeSelectorOffScreen), () => {
                SelectorComponent.TranslationY = SelectorComponent.Height;
                SelectorComponent.Opacity = 100;
                SelectorComponent.InputTransparent = false;
            });
        }

        /// <summary>
        /// The command is created on the first read and reused afterwards.
        /// </summary>
        public Command SelectorDownCommand => _selectorDownCommand ?? (_selectorDownCommand = new Command(SelectorDown));

        protected void SelectorDown()
        {
            ExecuteMethodAsync(nameof(SelectorDown), async () => {
                // The value is cancelled only after the slide-down animation completes.
                await animateSelectorDown();
                ViewModel.CancelValueCommand.Execute(this);
            });
        }

        #endregion
    }
}
