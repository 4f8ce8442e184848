/*
 * Builds the address step of profile registration by creating a ProfileAddressViewModel from this
 * view's Navigation and the passed-in shell view model, then exposing it as the binding context
 * and through IProfileFragment.
 */
using Norrotec.Native.Controls.Editors;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    /// <summary>
    /// This is the view for the address collection step of a user profile registration
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressFragment : BaseContentView, IProfileFragment
    {
        public AddressFragment(ProfileFormShellViewModel shellViewModel) : base(nameof(AddressFragment))
        {
            InitializeComponent();

            var vm = new ProfileAddressViewModel(Navigation, shellViewModel);

            // The same instance serves the XAML bindings and the ViewModel property, so both work
            // on one state.
            BindingContext = vm;
            ViewModel = vm;
        }
        
        #region IProfileFragment Implementation

        public IProfileContentViewModel ViewModel { get; set; }

        #endregion
    }
}
