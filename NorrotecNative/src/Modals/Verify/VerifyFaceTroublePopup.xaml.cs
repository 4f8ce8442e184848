/*
 * Shows a popup page whose bindings come from a view model built with the page's Navigation, the
 * instant-verification trouble flag and the classic verification failure count.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals.Verify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyFaceTroublePopup : PopupContentPage
    {
        public VerifyFaceTroublePopup(bool troubleWithInstantVerification, int classicVerifyFailures) : base("VerifyFaceTroublePopup")
        {
            InitializeComponent();

            // Set after InitializeComponent, so the elements built from the XAML already exist
            // when this binding context reaches them.
            BindingContext = new VerifyFaceTroublePopupViewModel(Navigation, troubleWithInstantVerification, classicVerifyFailures);
        }
    }
}
