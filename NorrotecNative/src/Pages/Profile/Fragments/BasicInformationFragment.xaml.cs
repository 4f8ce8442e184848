/*
 * Builds the basic-information profile view, creating its view model from this view's navigation
 * and the shell view model, then binding the view to it.
 */
using Norrotec.Native.ViewModels;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    public partial class BasicInformationFragment : Elements.BaseContentView, IProfileFragment
    {
        public BasicInformationFragment(ProfileFormShellViewModel shellViewModel) : base("BasicInformationFragment")
        {
            InitializeComponent();

            ViewModel = new ProfileBasicInformationViewModel(Navigation, shellViewModel);
            BindingContext = ViewModel;
        }

        /// <summary>
        /// Setting this later does not change BindingContext, which keeps the constructor's view
        /// model.
        /// </summary>
        public IProfileContentViewModel ViewModel { get; set; }
    }
}
