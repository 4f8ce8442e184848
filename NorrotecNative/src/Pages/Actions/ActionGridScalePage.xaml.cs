/*
 * Runs the grid-scale action screen: it builds its view model from the route, fades out an overlay
 * when the page appears unless the route disables fade-in, and switches two animation views on the
 * view model's IsSubmitting flag. The page listens to property changes only while it is shown.
 * When submitting starts, the start animation plays; when that animation finishes, the progress
 * animation takes over if submission is still running.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions
{
	public partial class ActionGridScalePage : SVGContentPage
	{
		public ActionGridScalePage(ViewModels.ActionRouteInfo route) : base("ActionGridScalePage")
		{
			InitializeComponent();

			ViewModel = new ViewModels.ActionGridScaleViewModel(Navigation, route);
			BindingContext = ViewModel;

			// This visibility decides whether OnAppearing runs the fade; with DisableFadeIn set,
			// the overlay starts hidden and no fade happens.
			vwOverlay.IsVisible = !ViewModel.Route.DisableFadeIn;
		}

		public ViewModels.ActionGridScaleViewModel ViewModel { get; set; }

		protected override void OnAppearing()
		{
			ExecuteMethodAsync(nameof(OnAppearing), async () => {
				base.OnAppearing();
				ViewModel.OnAppear();

				// Removing the handler before adding it keeps a single subscription if OnAppearing
				// runs again.
				ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
				ViewModel.PropertyChanged += ViewModel_PropertyChanged;

				if (vwOverlay.IsVisible)
				{
					await vwOverlay.FadeTo(0, length: 250, easing: Easing.Linear);
					// Hiding the overlay after the fade means a later appearance skips the fade.
					vwOverlay.IsVisible = false;
				}
			});
		}

		protected override void OnDisappearing()
		{
			ExecuteMethod(nameof(OnDisappearing), () =>
			{
				base.OnDisappearing();

				ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			});
		}

		protected override bool OnBackButtonPressed()
		{
			return ExecuteFunction(nameof(OnBackButtonPressed), () =>
			{
				// The cancel task is not awaited, and returning true marks the back press as
				// handled, so the default back navigation does not run.
				ViewModel.Cancel(false).ConfigureAwait(false);

				return true;
			});
		}

		private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			ExecuteMethod(nameof(ViewModel_PropertyChanged), () =>
			{
				if (args.PropertyName == nameof(ViewModel.IsSubmitting))
				{
					if (ViewModel.IsSubmitting)
					{
						animStart.IsVisible = true;
						animProgress.IsVisible = false;

						animStart.PlayAnimation();
					}
					else
					{
						animStart.IsVisible = false;
						animProgress.IsVisible = false;
					}
				}
			});
		}

		private void animStart_OnFinish(object sender, System.EventArgs e)
		{
			ExecuteMethod(nameof(animStart_OnFinish), () =>
			{
				// Submission may have ended while the start animation played; in that case both
				// views are hidden instead of starting the progress animation.
				if (ViewModel.IsSubmitting)
				{
					animProgress.IsVisible = true;
					animProgress.PlayAnimation();
					animStart.IsVisible = false;
				}
				else
				{
					animStart.IsVisible = false;
					animProgress.IsVisible = false;
				}
			});
		}
	}
}
