/*
 * Popup page that takes a welcome view model in its constructor and sets it as the binding
 * context, so the compiled XAML binds to that instance.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Easing = Xamarin.Forms.Easing;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomePopup : PopupContentPage
    {
        /// <summary>
        /// Assigning a new value later leaves BindingContext on the original instance.
        /// </summary>
        public WelcomePopupViewModel ViewModel { get; set; }
        
        public WelcomePopup(WelcomePopupViewModel viewModel) : base(nameof(WelcomePopup))
        {
            // Builds the XAML elements first, so they inherit the binding context assigned below.
            InitializeComponent();

            ViewModel = viewModel;

            BindingContext = ViewModel;
        }
    }
}
