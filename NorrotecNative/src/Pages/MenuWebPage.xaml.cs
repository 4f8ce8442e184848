/*
 * Creates a page whose view model gets the page's navigation, a menu head, a URL and an analytics
 * screen name, binds that view model as the page's data context, and forwards each appearance of
 * the page to it.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Core;

using Norrotec.Native.Models.UI;
using Norrotec.Native.Controls.Menu;
using Norrotec.Native.ViewModels;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Norrotec.Native.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuWebPage : SVGContentPage
    {
        public MenuWebViewModel ViewModel { get; set; }
        public MenuWebPage(MenuHead menuHead, string url, string analyticsScreen) : base("MenuWebPage")
        {
            InitializeComponent();

            ViewModel = new MenuWebViewModel(Navigation, menuHead, url, analyticsScreen);
            // The binding context is set only after the view model exists, so the page's bindings
            // resolve against it.
            BindingContext = ViewModel;
        }

        protected override void OnAppearing()
        {
            ExecuteMethod("OnAppearing", () => {
                base.OnAppearing();

                // Runs after the base appearing logic.
                ViewModel.OnAppear();
            });
        }
    }
}
