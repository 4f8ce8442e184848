/*
 * Builds a ProfileIntroViewModel with the page's Navigation, makes it the binding context, and
 * calls its OnAppear each time the page appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProfileIntroPage : Elements.BaseContentPage
	{
		public ProfileIntroPage() : base(nameof(ProfileIntroPage))
		{
			InitializeComponent();

			ViewModel = new ProfileIntroViewModel(Navigation);
			BindingContext = ViewModel;
		}

		public ProfileIntroViewModel ViewModel { get; set; }

		protected override void OnAppearing()
		{
			this.ExecuteMethod(nameof(OnAppearing), () =>
			{
				base.OnAppearing();

				// Runs after base.OnAppearing, inside the ExecuteMethod wrapper labelled with this
				// method's name.
				ViewModel.OnAppear();
			});
		}
	}
}
