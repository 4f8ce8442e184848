/*
 * Shows the employment part of a profile form, building its view model from this view's Navigation
 * and the shared shell view model, then binding to it.
 */
using Norrotec.Native.Controls.Editors;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmploymentFragment : BaseContentView, IProfileFragment
    {
        public EmploymentFragment(ProfileFormShellViewModel shellViewModel) : base("EmploymentFragment")
        {
            InitializeComponent();
            ViewModel = new ProfileEmploymentViewModel(Navigation, shellViewModel);
            // The same instance is kept in ViewModel, so bindings and ViewModel refer to one
            // object.
            BindingContext = ViewModel;
        }

        public IProfileContentViewModel ViewModel { get; set; }
    }
}
