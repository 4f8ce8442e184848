/*
 * Profile fragment view whose constructor loads its XAML, builds a view model from this view's
 * Navigation and the shell view model passed in, and binds to it.
 */
#pragma warning disable RECS0108 // Warns about static fields in generic types
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IncomeHouseholdFragment : BaseContentView, IProfileFragment
    {
        public IncomeHouseholdFragment(ProfileFormShellViewModel shellViewModel)
            : base(nameof(IncomeHouseholdFragment))
        {
            InitializeComponent();

            ViewModel = new ProfileIncomeHouseholdViewModel(Navigation, shellViewModel);
            // XAML bindings resolve against this instance, the same one exposed through ViewModel.
            BindingContext = ViewModel;
        }

        public IProfileContentViewModel ViewModel { get; set; }
    }
}
