/*
 * Hosts the profile save form by building its XAML, then creating a save view model from this
 * view's Navigation and the shared shell view model, and binding to it.
 */
using Norrotec.Native;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    public partial class SaveFragment : BaseContentView, IProfileFragment
    {
        public SaveFragment(ProfileFormShellViewModel shellViewModel) : base(nameof(SaveFragment))
        {
            InitializeComponent();
            this.ViewModel = new ProfileSaveViewModel(this.Navigation, shellViewModel);
            // Bindings resolve against the view model only after it is assigned here.
            this.BindingContext = ViewModel;
        }

        public IProfileContentViewModel ViewModel { get; set; }
    }
}
