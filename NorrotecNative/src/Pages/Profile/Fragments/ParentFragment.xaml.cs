/*
 * Builds a profile form fragment whose view model is created from the shared shell view model and
 * this view's navigation, then becomes the XAML binding context.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Profile.Fragments
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ParentFragment : BaseContentView, IProfileFragment
    {
        public ParentFragment(ProfileFormShellViewModel shellViewModel) : base(nameof(ParentFragment))
        {
            InitializeComponent();

            ViewModel = new ProfileParentViewModel(Navigation, shellViewModel);
            // Setting the binding context after InitializeComponent lets the XAML bindings resolve
            // against this view model.
            BindingContext = ViewModel;
        }

        public IProfileContentViewModel ViewModel { get; set; }
	}
}
