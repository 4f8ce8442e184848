/*
 * Shows a popup bound to a given photo-acquisition view model, and leaves back-button presses
 * unhandled.
 */
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Norrotec.Native.Core;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Norrotec.Native.Pages.Actions.Fragments {
    public partial class PhotoPopupChoiceFragment : PopupPage {
        public PhotoPopupChoiceFragment(ActionPhotoAcquisitionViewModel viewModel) {
            InitializeComponent();
            // The XAML bindings resolve against this view model.
            BindingContext = viewModel;
            
        }

        protected override bool OnBackButtonPressed() {
            // Returning false marks the press as not handled, so the default back behaviour goes
            // ahead.
            return CoreUtility.ExecuteFunction(nameof(PhotoPopupChoiceFragment) + ".OnBackButtonPressed", () => {
                return false;
            });
        }
    }
}
