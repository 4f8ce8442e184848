/*
 * Shows a finished page whose view model gets this page's navigation, then starts the confetti
 * animation inside the base page's ExecuteMethod wrapper when the page appears.
 */
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Verify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyFinishedPage : Norrotec.Native.Elements.BaseContentPage
    {
        public VerifyFinishedPage()
            : base(nameof(VerifyFinishedPage))
        {

            // Must run first so that XAML-declared elements such as confettiView exist before
            // OnAppearing uses them.
            InitializeComponent();

            this.ViewModel = new VerifyFinishedViewModel(this.Navigation);
            this.BindingContext = this.ViewModel;
        }

        public VerifyFinishedViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
           
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();
                confettiView.StartAnimation();
            });
        }
    }
}
