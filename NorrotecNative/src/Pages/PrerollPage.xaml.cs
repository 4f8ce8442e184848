/*
 * Code-behind for a preroll screen: it builds a view model from the route and this page's
 * navigation, binds to it, and hands appearing, back-button and carousel-scroll events to it, each
 * run through the base page's ExecuteMethod or ExecuteFunction wrappers.
 */
namespace Norrotec.Native.Pages
{
	using Norrotec.Native.Elements;
	using Norrotec.Native.ViewModels;
	using System.Threading.Tasks;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	public partial class PrerollPage : SVGContentPage
	{
		public PrerollPage(PrerollRouteInfo route) : base("PrerollPage")
		{
			InitializeComponent();

			ViewModel = new PrerollViewModel(Navigation, route);
			BindingContext = ViewModel;
		}

		public PrerollViewModel ViewModel { get; set; }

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
			return ExecuteFunction<bool>(nameof(OnBackButtonPressed), () =>
			{
				// Cancel runs without being awaited; returning true marks the back press as
				// handled, so the default back navigation doesn't run.
				ViewModel.Cancel(false).ConfigureAwait(false);

				return true;
			});
		}

		private void carouselView_Scrolled(object sender, ItemsViewScrolledEventArgs e)
		{
			ExecuteMethod(nameof(carouselView_Scrolled), () =>
			{
				// A positive delta (e.g. 12) points the arrow down; zero or negative points it up.
				if (e.VerticalDelta > 0)
				{
					ViewModel.SplashArrowDirection = Controls.Fabs.ArrowDirection.down;
				}
				else
				{
					ViewModel.SplashArrowDirection = Controls.Fabs.ArrowDirection.up;
				}
			});
		}
	}
}
