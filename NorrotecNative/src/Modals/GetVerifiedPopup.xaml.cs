/*
 * A popup page that builds its view model from the page's Navigation, uses it as the binding
 * context, and passes any after-close command it is given on to that view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Interfaces;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.ViewModels;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GetVerifiedPopup : PopupContentPage
    {
        public GetVerifiedPopup() : base("GetVerifiedPopup")
        {
            InitializeComponent();
            // The view model gets this page's Navigation so it can navigate itself; it is created
            // before BindingContext is set.
            ViewModel = new GetVerifiedPopupViewModel(Navigation);
            BindingContext = ViewModel;
        }

        public GetVerifiedPopupViewModel ViewModel { get; set; }

        Command _afterClosedCommand;
        public Command AfterClosedCommand
        {
            get => _afterClosedCommand;
            set
            {

                SetProperty(ref _afterClosedCommand, value);
                // Only the view model present at assignment receives the command; a view model set
                // later does not get it.
                if (ViewModel != null)
                    ViewModel.AfterClosedCommand = AfterClosedCommand;
            }
            
        }
    }
}
