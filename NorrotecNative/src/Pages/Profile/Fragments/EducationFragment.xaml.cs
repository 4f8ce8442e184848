/*
 * Builds the education part of a profile form as compiled XAML, creating an education view model
 * from the shared shell view model and binding to it.
 */
using Norrotec.Native.ViewModels;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EducationFragment : BaseContentView, IProfileFragment
    {
        public EducationFragment(ProfileFormShellViewModel shellViewModel) : base("EducationFragment")
        {
            InitializeComponent();

            // The view model receives this view's own Navigation, so it can navigate from the
            // view's context.
            ViewModel = new ProfileEducationViewModel(Navigation, shellViewModel);
            // Binding to the same object held in ViewModel keeps XAML bindings and code pointed at
            // one instance.
            BindingContext = ViewModel;
        }


        public IProfileContentViewModel ViewModel { get; set; }
    }
}
