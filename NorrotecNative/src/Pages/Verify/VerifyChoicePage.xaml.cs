/*
 * Builds the page from its XAML, then creates a view model that is given this page's navigation
 * object and makes it the binding context.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Norrotec.Native.ViewModels.VerifyChoiceViewModel;

namespace Norrotec.Native.Pages.Verify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyChoicePage: BaseContentPage
    {
        public VerifyChoicePage() : base($"{nameof(VerifyChoicePage)}")
        {
            InitializeComponent();

            ViewModel = new VerifyChoiceViewModel(Navigation);
            // Set after InitializeComponent, so the bindings declared in the XAML resolve against
            // this view model.
            BindingContext = ViewModel;
        }

        public VerifyChoiceViewModel ViewModel { get; set; }
    }
}
