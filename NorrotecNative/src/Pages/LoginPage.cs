/*
 * Login page that binds to a LoginViewModel built from its navigation and new-user flag, notifying
 * it on appearing and closing the keyboard on disappearing.
 */
using Xamarin.Forms;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages
{
	public partial class LoginPage : SVGContentPage
	{
		public LoginPage(bool isNewUser) :
			base("LoginPage")
		{
			InitializeComponent();

			ViewModel = new LoginViewModel(Navigation, isNewUser);
			// Set after the view model exists, so the page's bindings resolve against it.
			BindingContext = ViewModel;
		}

		public LoginViewModel ViewModel { get; set; }

		protected override void OnAppearing()
		{
			ExecuteMethod("OnAppearing", () =>
			{
				base.OnAppearing();

				ViewModel.OnAppear();
			});
		}

		protected override void OnDisappearing()
		{
            ExecuteMethod("OnDisappearing", () =>
            {
                base.OnDisappearing();

                CloseKeyboard();
            });
		}
	} 
}
