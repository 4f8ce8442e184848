using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Verify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyCameraPermissionsPage : BaseContentPage
    {
        /// <summary>
        /// The camera permission status the verify choice page found is handed to the view model,
        /// which picks the button's wording and action from it.
        /// </summary>
        public VerifyCameraPermissionsPage(PermissionStatus currentCameraPermissionStatus) : base(nameof(VerifyCameraPermissionsPage))
        {
            InitializeComponent();
            ViewModel = new VerifyCameraPermissionsViewModel(Navigation, currentCameraPermissionStatus);
            BindingContext = ViewModel;
        }

        public VerifyCameraPermissionsViewModel ViewModel { get; set; }
    }
}
