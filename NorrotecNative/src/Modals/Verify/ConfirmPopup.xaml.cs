using Norrotec.Native.ViewModels;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Norrotec.Native.Modals.Verify
{
    /// <summary>
    /// Verifying your account.
    /// This popup shows up after a user is confirming to verify.
    /// </summary>
    public partial class ConfirmPopup : PopupContentPage
    {
        public VerifyConfirmPopupViewModel ViewModel { get; set; }

        public ConfirmPopup() : base(nameof(ConfirmPopup))
        {
            InitializeComponent();
            // initialize view model and set its binding context to this view
            ViewModel = new VerifyConfirmPopupViewModel(Navigation);
            // The XAML bindings read this view model, so it must be assigned after
            // InitializeComponent and before the popup is shown.
            BindingContext = ViewModel;
        }
    }
}
