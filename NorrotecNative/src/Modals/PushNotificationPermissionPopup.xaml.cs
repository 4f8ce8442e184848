/*
 * Shows a popup page that creates its own view model from the page's Navigation and binds to it;
 * each time it appears, it runs the base appearing logic and then the view model's OnAppear,
 * inside ExecuteMethod under the name OnAppearing.
 */
using Rg.Plugins.Popup.Enums;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PushNotificationPermissionPopup : Elements.PopupContentPage
    {
        public PushNotificationPermissionPopup() : base(nameof(PushNotificationPermissionPopup))
        {
            InitializeComponent();

            ViewModel = new PushNotificationPermissionPopupViewModel(Navigation);
            // Assigned after the view model exists, so XAML bindings resolve against this
            // instance.
            BindingContext = ViewModel;
        }

        public PushNotificationPermissionPopupViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                // Base appearing runs before the view model's OnAppear.
                base.OnAppearing();

                ViewModel.OnAppear();
            });
        }
    }
}
