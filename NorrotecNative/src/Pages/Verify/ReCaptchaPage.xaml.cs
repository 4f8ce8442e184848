/*
 * Shows a reCAPTCHA check in a hybrid web view and passes the token it produces to the view model
 * for verification. The constructor creates the view model, binds the page to it and sets the web
 * view's placeholder values. Appearing and disappearing are forwarded to the view model and attach
 * or detach the form-submission handler, which scrolls the page to the top and then awaits
 * verification of the token.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Controls;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Verify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReCaptchaPage : BaseContentPage
    {
        #region Properties

        public ReCaptchaViewModel ViewModel { get; private set; }

        #endregion

        #region Constructor, Destructor

        public ReCaptchaPage() : base(nameof(ReCaptchaPage))
        {
            InitializeComponent();

            ViewModel = new ReCaptchaViewModel(Navigation);
            BindingContext = ViewModel;
            InitializeHtml();
        }

        #endregion

        #region Initialization

        void InitializeHtml()
        {
            ExecuteMethod(nameof(InitializeHtml), () => {
                // Each key is a placeholder paired with the site key, background colour or theme
                // the web view's HTML should use.
                hybridWebView.HtmlReplacements = new System.Collections.Generic.Dictionary<string, string> {
                    { "${SITE_KEY}", AppAssumptions.RECAPTCHA_SITE_KEY },
                    { "${BACKGROUND_COLOR}", "#242133"},
                    { "${RECAPTCHA_THEME}", "dark"},
                };
            });
        }

        #endregion

        #region Lifecycle Overrides

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();
                ViewModel.OnAppear();

                // Detaching before attaching keeps one subscription even when the page appears
                // more than once, so a single submission is not verified twice.
                hybridWebView.FormSubmitted -= HybridWebView_SubmitEvent;
                hybridWebView.FormSubmitted += HybridWebView_SubmitEvent;
            });
        }

        protected override void OnDisappearing()
        {
            ExecuteMethod(nameof(OnDisappearing), () =>
            {
                base.OnDisappearing();
                ViewModel.OnDisappear();
                
                // Once detached, submissions arriving while the page is hidden no longer reach the
                // view model.
                hybridWebView.FormSubmitted -= HybridWebView_SubmitEvent;
                
            });
        }


        #endregion

        #region Event Handlers

        void HybridWebView_SubmitEvent(object sender, string token)
        {
            ExecuteMethodAsync(nameof(HybridWebView_SubmitEvent), async () => {
                // The scroll is awaited, so verification starts only after the page is back at the
                // top.
                await scrollview.ScrollToAsync(0, 0, true);
                await ViewModel.VerifyReCaptchaTokenAsync(token);
            });
        }

        #endregion
    }
}
