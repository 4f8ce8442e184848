/*
 * Builds the ethnicity profile form page, creating its view model from this page's navigation and
 * the shared shell view model, then binding to it.
 */
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    public partial class EthnicityFragment : IProfileFragment
    {
        public EthnicityFragment(ProfileFormShellViewModel shellViewModel) : base("EthnicityFragment") {
            InitializeComponent();

            ViewModel = new ProfileEthnicityViewModel(Navigation, shellViewModel);
            BindingContext = ViewModel;
        }

        /// <summary>
        /// Typed as the shared content interface, so callers need not know the ethnicity-specific
        /// view model.
        /// </summary>
        public IProfileContentViewModel ViewModel { get; set; }
    }
}
