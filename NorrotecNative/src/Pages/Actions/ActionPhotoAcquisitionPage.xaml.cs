/*
 * Hosts the photo acquisition view model: the constructor builds it from the page's Navigation and
 * the route and binds it, and the page's appearing and back-button events are forwarded to it.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionPhotoAcquisitionPage : SVGContentPage
	{
		public ActionPhotoAcquisitionPage(ActionRouteInfo route) : base(nameof(ActionPhotoAcquisitionPage))
		{
			InitializeComponent();

			ViewModel = new ActionPhotoAcquisitionViewModel(Navigation, route);
			BindingContext = ViewModel;
		}

		public ActionPhotoAcquisitionViewModel ViewModel { get; set; }

		protected override void OnAppearing()
		{
			ExecuteMethod(
				"OnAppearing",
				() =>
				{
					base.OnAppearing();

					ViewModel.OnAppear();
				});
		}

		protected override bool OnBackButtonPressed()
		{
			return ExecuteFunction(
				"OnBackButtonPressed",
				() =>
				{
					// The Cancel task is started but not awaited, so true is returned at once
					// while cancellation continues.
					ViewModel.Cancel(false).ConfigureAwait(false);

					// true will prevent back navigation/dismiss or method
					return true;
				});
		}
	}
}
