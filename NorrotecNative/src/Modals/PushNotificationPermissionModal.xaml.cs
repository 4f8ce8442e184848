/*
 * Modal page that creates its view model with this page's Navigation, makes it the binding
 * context, and on appearing runs the base handler and then the view model's OnAppear through
 * ExecuteMethod.
 */
using Norrotec.Native.Elements;

namespace Norrotec.Native.Modals
{
    public partial class PushNotificationPermissionModal : SVGContentPage
    {
        public PushNotificationPermissionModal() : base(nameof(PushNotificationPermissionModal))
        {
            InitializeComponent();
            ViewModel = new ViewModels.PushNotificationPermissionModalViewModel(Navigation);
            // Set only after the view model exists, so XAML bindings resolve against it.
            BindingContext = ViewModel;
        }

        public ViewModels.PushNotificationPermissionModalViewModel ViewModel
        {
            get; set;
        }

        protected override void OnAppearing()
        {
            ExecuteMethod("OnAppearing", () =>
            {
                // The base handler runs before the view model's OnAppear.
                base.OnAppearing();
                ViewModel.OnAppear();
            });
        }
    }
}
