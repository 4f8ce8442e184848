/*
 * Code-behind for an onboarding popup page. The constructor builds the compiled XAML, then creates
 * a view model from the page's Navigation and binds the page to it. Each time the page appears,
 * the base handler and then the view model's OnAppear run as one action handed to ExecuteMethod.
 */
using Xamarin.Forms;
using Norrotec.Native.Controls.Buttons;
using Norrotec.Native.ViewModels;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Elements;
using System.CodeDom.Compiler;
using FFImageLoading.Svg.Forms;


namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnboardingFocusPopup : Norrotec.Native.Elements.PopupContentPage
    {

        #region Constructors

        public OnboardingFocusPopup () : base ("OnboardingFocusPopup")
        {
            InitializeComponent ();
            ViewModel = new OnboardingFocusPopupViewModel(Navigation);
            // XAML bindings resolve against this view model only once it becomes the
            // BindingContext.
            BindingContext = ViewModel;
        }

        #endregion

        #region Pulic Members

        public OnboardingFocusPopupViewModel ViewModel { get; set; }

        #endregion

        #region Protected Methods

        protected override void OnAppearing ()
        {
            ExecuteMethod ("OnAppearing", () =>
            {
                base.OnAppearing ();
                // Runs after the base handler, on every appearance, not just the first.
                this.ViewModel.OnAppear ();
            });
        }


        #endregion
    }
}
