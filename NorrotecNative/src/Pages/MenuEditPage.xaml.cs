/*
 * Builds the menu edit page from its XAML and sets a view model as its binding context, passing it
 * the page's navigation, the menu data and the analytics screen name.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuEditPage : SVGContentPage
    {
        public MenuEditPage(MenuHead menuHead, MenuEditItem menuEditItem, string analyticsScreen) : base("MenuEditPage")
        {
            InitializeComponent();
            ViewModel = new MenuEditViewModel(Navigation, menuHead, menuEditItem, analyticsScreen);
            // Markup bindings resolve against this view model.
            BindingContext = ViewModel;
        }

        public MenuEditViewModel ViewModel { get; set; }
    }
}
