/*
 * Credits screen: builds a CreditsViewModel around the page's Navigation, makes it the binding
 * context, and on each appearance runs the base handler and then the view model's OnAppear, both
 * passed to ExecuteMethod under the name "OnAppearing".
 */
using FFImageLoading.Forms;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditsPage : Elements.BaseContentPage
    {
        public CreditsViewModel ViewModel { get; set; }

        public CreditsPage() : base("CreditsPage")
        {
            InitializeComponent();

            ViewModel = new CreditsViewModel(Navigation);
            // Bindings declared in the XAML resolve against this view model.
            BindingContext = ViewModel;
        }

        protected override void OnAppearing()
        {
            ExecuteMethod("OnAppearing", () =>
            {
                base.OnAppearing();
                ViewModel.OnAppear();
            });
        }
    }
}
