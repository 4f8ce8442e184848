/*
 * Shows the profile form shell: it creates its view model with the page's navigation, registers
 * itself as that view model's visual, and binds to it. Through that link the view model can call
 * back into the page to move the footer grid, which holds the progress bar. On appearing, a
 * loading popup is pushed while the view model's OnAppear runs, and all popups are dismissed
 * afterwards.
 */
using System;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Elements;
using Norrotec.Native.Modals;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace Norrotec.Native.Pages.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileFormShellPage : BaseContentPage, IProfileFormShellVisual
    {
        #region Properties

        public ProfileFormShellViewModel ViewModel { get; set; }

        #endregion Properties

        // ======================================================================== //
        // CONSTRUCTOR
        // ======================================================================== //

        #region Constructor

        public ProfileFormShellPage() : base(nameof(ProfileFormShellPage))
        {
            InitializeComponent();

            ViewModel = new ProfileFormShellViewModel(Navigation);
            // Assigned before binding so the view model can call HideProgressBar and
            // ShowProgressBar on this page.
            ViewModel.Visual = this;
            BindingContext = ViewModel;
        }

        #endregion Constructor

        // ======================================================================== //
        // PUBLIC METHODS
        // ======================================================================== //

        #region Public Methods

        public void HideProgressBar()
        {
            ExecuteMethod(nameof(HideProgressBar), () =>
            {
                // Shifts the footer 120 units down from its layout position; ShowProgressBar
                // returns it to 0.
                grdFooter.TranslationY = 120;
            });
        }

        public void ShowProgressBar()
        {
            ExecuteMethod(nameof(ShowProgressBar), () =>
            {
                grdFooter.TranslationY = 0;
            });
        }

        #endregion Public Methods

        // ======================================================================== //
        // OVERRIDES
        // ======================================================================== //

        #region Overrrides

        protected override void OnAppearing()
        {
            ExecuteMethodAsync(nameof(OnAppearing), async () =>
            {
                base.OnAppearing();

                try
                {
                    await PopupNavigation.Instance.PushAsync(new LoadingPopup(string.Empty));

                    // Not awaited, so the loading popup only covers the synchronous part of
                    // OnAppear.
                    ViewModel.OnAppear();
                }
                finally
                {
                    // In finally, so popups are dismissed even if OnAppear throws; PopAllAsync
                    // removes every popup on the stack, not only the loading one.
                    await PopupNavigation.Instance.PopAllAsync();
                }
            });
        }

        #endregion Overrrides
    }
}
