/*
 * A XAML page that creates a view model from its own Navigation and binds it, then on each
 * appearance calls the base handler and then the view model's OnAppear.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Verify
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class ReCaptchaCompletePage : BaseContentPage
    {
        public ReCaptchaCompletePage() : base( nameof( ReCaptchaCompletePage ) )
        {
            InitializeComponent();

            ViewModel = new ReCaptchaCompleteViewModel( Navigation );
            // XAML bindings and OnAppear both use the one instance held in ViewModel.
            BindingContext = ViewModel;
        }

        public ReCaptchaCompleteViewModel ViewModel
        {
            get; private set;
        }

        protected override void OnAppearing()
        {
            // Both calls run inside the delegate given to ExecuteMethod, base handler first.
            ExecuteMethod( nameof( OnAppearing ), () =>
            {
                base.OnAppearing();

                ViewModel.OnAppear();
            } );
        }
    }
}
