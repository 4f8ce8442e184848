/*
 * Page code-behind that builds a view model from the given registration input and the page's
 * Navigation, binds to it, and runs its appearing logic through the inherited ExecuteMethod.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Norrotec.SDK.Models.Requests;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistrationPage
    {
        public RegistrationViewModel ViewModel { get; set; }

        public RegistrationPage( RegisterInput registerInput ) : base("RegistrationPage")
        {
            InitializeComponent();
            ViewModel = new RegistrationViewModel(Navigation, registerInput);
            // Replacing ViewModel later does not update BindingContext; both must be set together.
            BindingContext = ViewModel;
        }

        protected override void OnAppearing()
        {
            void stuff()
            {
                base.OnAppearing();
                ViewModel.OnAppear();
            }

            // The base call and ViewModel.OnAppear run in that order, both inside ExecuteMethod,
            // which also receives this method's name.
            ExecuteMethod(nameof(OnAppearing), stuff);
        }
    }
}
