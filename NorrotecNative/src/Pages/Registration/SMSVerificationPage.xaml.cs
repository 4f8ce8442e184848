using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native;
using Norrotec.Native.Elements;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Controls.Buttons;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;

namespace Norrotec.Native.Pages.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    /// <summary>
    /// User will verify his/her phone number, when he/she is transitioning from incomplete members to complete members.
    /// They are presented both instruction and the button used to trigger the SMS verification code process.
    /// And another page allowing them to enter their SMS Verification Code.
    /// </summary>
    public partial class SMSVerificationPage : SVGContentPage
    {
        public SMSVerificationPage()
		: base($"{nameof(SMSVerificationPage)}")
        {
            InitializeComponent();
            
            // The view model receives this page's Navigation so its back, next and sign-out
            // commands can move between pages.
            ViewModel = new SMSVerificationViewModel(Navigation);
            // Both fragments bind to ViewModel through a RelativeSource lookup, so this property
            // must be set before they resolve their BindingContext.
            BindingContext = ViewModel;
        }

        public SMSVerificationViewModel ViewModel
        {
            get;
            private set;
        }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();
                // base.OnAppearing runs first, then the view model refreshes its state each time
                // the page is shown again.
                ViewModel.OnAppear();
            });
        }
    }
}
