/*
 * Shows an alert as a popup page, loading its XAML and then making the given view model the
 * binding context so the markup's bindings read from it.
 */
using Rg.Plugins.Popup.Pages;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GenericAlertPopup : PopupContentPage
    {
        public IAlertPopupViewModel ViewModel { get; set; }
        public GenericAlertPopup(IAlertPopupViewModel errorAlertViewModel) : base("GenericAlertPopup")
        {
            InitializeComponent();
            ViewModel = errorAlertViewModel;
            // Assigned after InitializeComponent, so bindings declared in the XAML resolve against
            // this view model.
            BindingContext = ViewModel;
        }
    }
}
