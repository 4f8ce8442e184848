/*
 * Sets up a modal page whose view model gets the page's navigation and the supplied
 * camera-permission object, then becomes the page's binding context.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraPermissionModal : SVGContentPage
    {
        public CameraPermissionModal(ICameraPermission cameraPermissionViewModel) : base("CameraPermissionModal")
        {
            InitializeComponent();
            ViewModel = new CameraPermissionModalViewModel(this.Navigation, cameraPermissionViewModel);
            // Setting the binding context after ViewModel is created makes the XAML bindings
            // resolve against this new instance.
            BindingContext = ViewModel;
        }

		public CameraPermissionModalViewModel ViewModel { get; set; }
    }
}
