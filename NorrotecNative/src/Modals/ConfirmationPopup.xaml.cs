/*
 * Confirmation modal page whose XAML-defined controls bind to a view model supplied by the caller.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmationPopup : PopupContentPage
    {
        public IConfirmationPopupViewModel ViewModel { get; set; }

        public ConfirmationPopup(IConfirmationPopupViewModel viewModel) : base(nameof(ConfirmationPopup))
        {
            InitializeComponent();
            ViewModel = viewModel;
            // Bindings declared in the XAML resolve against the same instance exposed through
            // ViewModel.
            BindingContext = viewModel;

        }
    }
}
