/*
 * Builds a page whose view model gets the page's navigation and the incomplete-profile flag, binds
 * it, and calls its OnAppear whenever the page appears.
 */
namespace Norrotec.Native.Pages.Profile
{
  using Xamarin.Forms;
  using Xamarin.Forms.Xaml;

  using Norrotec.Native.Elements;
  using Norrotec.Native.ViewModels;

  public partial class ProfileCompletePage : BaseContentPage
  {
    public ProfileCompletePage (bool wasProfileIncomplete) : base(nameof(profileCompletePage))
    {
      this.InitializeComponent();

      ViewModel = new ProfileCompleteViewModel(Navigation, wasProfileIncomplete);
      BindingContext = ViewModel;

    }

    public ProfileCompleteViewModel ViewModel { get; set; }

    protected override void OnAppearing()
    {
      ExecuteMethod("OnAppearing", () => {
        
        base.OnAppearing();

        // Runs after the base handler, inside the ExecuteMethod call named OnAppearing.
        ViewModel.OnAppear();
      }, null);
    }
  }
}
