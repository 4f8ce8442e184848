/*
 * Builds one menu page that serves three menu kinds. The constructor picks an About, Account or
 * Settings view model from the requested kind, sets a matching tracking prefix and binds the page
 * to that view model, and each appearance passes through to it.
 */
using Xamarin.Forms;
using Norrotec.Native.Controls.Menu;
using Norrotec.Native.Core;
using Norrotec.Native.Effects;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : SVGContentPage
    {
        public MenuPage(MenuViewModelKind viewModelKind) : base("MenuPage")
        {
            InitializeComponent();

            // Any kind other than About or Account, including an undefined enum value, falls
            // through to the settings view model.
            switch (viewModelKind)
            {
                case MenuViewModelKind.About:
                    ViewModel = new AboutViewModel(Navigation);
                    TrackPrefix = "AboutMenuPage";
                    break;
                case MenuViewModelKind.Account:
                    ViewModel = new AccountViewModel(Navigation);
                    TrackPrefix = "AccountMenuPage";
                    break;
                case MenuViewModelKind.Settings:
                default:
                    ViewModel = new SettingsViewModel(Navigation);
                    TrackPrefix = "SettingsMenuPage";
                    break;
            }

            // Binding happens after the switch, so the page's bindings resolve against whichever
            // view model was chosen.
            BindingContext = ViewModel;
        }

        public MenuViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            // Base appearance handling runs first, then the view model's OnAppear, both inside one
            // ExecuteMethod call labelled with this method's name.
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();
                ViewModel.OnAppear();

            }, null, false);
        }
    }
}
