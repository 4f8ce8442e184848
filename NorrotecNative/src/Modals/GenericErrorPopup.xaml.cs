/*
 * Shows an error popup whose XAML bindings and public ViewModel property both refer to the one
 * view model passed to the constructor.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GenericErrorPopup : PopupContentPage
    {
        public GenericErrorPopup(IErrorPopupViewModel errorPopupViewModel) : base(nameof(GenericErrorPopup))
        {
            InitializeComponent();
            BindingContext = errorPopupViewModel;
            ViewModel = errorPopupViewModel;
        }

        /// <summary>
        /// Only the constructor assigns this, so it always matches the BindingContext set there.
        /// </summary>
        public IErrorPopupViewModel ViewModel { get; private set; }
    }
}
