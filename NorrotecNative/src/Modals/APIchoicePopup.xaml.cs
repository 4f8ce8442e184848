/*
 * A popup lets the user pick between the production and development environments. ApplyUI reads
 * the stored environment from app preferences and highlights the matching label. The two switch
 * commands only change a pending choice and recolor the labels. UpdateSwitchingUI shows "Change"
 * and a disclaimer whenever the pending choice differs from the stored one. The action command
 * closes all popups when nothing changed; otherwise it saves the new environment, flags a cache
 * refresh, closes the popups, ends the session and shows a toast.
 */
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Core.AppPreferences;
using System.Threading.Tasks;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApiChoicePopup : Elements.PopupContentPage
    {
        /// <summary>
        /// Pending selection, saved to preferences only when the action button is confirmed.
        /// </summary>
        bool _isProdTemporary;
        /// <summary>
        /// Environment read from preferences when the UI is applied, used as the baseline for
        /// deciding between Ok and Change.
        /// </summary>
        bool _isStoredEnvironmentProd;

        public ApiChoicePopup() : base(nameof(ApiChoicePopup))
        {
            InitializeComponent();
            // The page binds to itself so the XAML can reach the commands and colors defined here.
            BindingContext = this;
            ApplyUI();
        }

        public Color SelectedColor
        {
            get
            {
                return Color.FromHex("#2979FF");
            }
        }

        public Color UnselectedColor
        {
            get
            {
                return Color.FromHex("#BDBDBD");
            }
        }

        void UpdateSwitchingUI()
        {
            ExecuteMethod(nameof(UpdateSwitchingUI), () =>
            {
                // Example: stored is production and the user taps development, so false != true
                // and the button reads "Change" with the disclaimer shown.
                if(_isProdTemporary == _isStoredEnvironmentProd)
                {
                    actionButton.ButtonText = "Ok";
                    disclaimerLabel.IsVisible = false;
                }
                else
                {
                    actionButton.ButtonText = "Change";
                    disclaimerLabel.IsVisible = true;
                }
            });
        }

        public void ApplyUI()
        {
            ExecuteMethod(nameof(ApplyUI), () =>
            {
                actionButton.ButtonText = "Ok";
                disclaimerLabel.IsVisible = false;

                var preferences = AppPreferencesUtility.GetAppPreferences();
                _isStoredEnvironmentProd = preferences.is_production.Value;

                // The pending value starts equal to the stored one, so the following switch call
                // leaves the button at "Ok" and only sets the label colors.
                _isProdTemporary = _isStoredEnvironmentProd;
                if (_isProdTemporary)
                {
                    SwitchToProdUI();
                }
                else
                {
                    SwitchToDevUI();
                }
            });
        }

        Command _switchToProdCommand;
        /// <summary>
        /// Gets the command for SwitchToProd.
        /// </summary>
        public Command SwitchToProdCommand => _switchToProdCommand ?? (_switchToProdCommand = new Command(() => SwitchToProdUI()));

        protected void SwitchToProdUI()
        {
            ExecuteMethod(nameof(SwitchToProdUI), () =>
            {
                _isProdTemporary = true;
                // Analytics is reinitialized on every tap, before any choice is confirmed.
                API.SegmentAnalytics.Initialize();

                prodLabel.TextColor = SelectedColor;
                devLabel.TextColor = UnselectedColor;
                // This must run after _isProdTemporary is set, because it compares that value
                // against the stored environment.
                UpdateSwitchingUI();
            });
        }

        Command _switchToDevCommand;
        /// <summary>
        /// Gets the command for SwitchToDev.
        /// </summary>
        public Command SwitchToDevCommand => _switchToDevCommand ?? (_switchToDevCommand = new Command(() => SwitchToDevUI()));

        protected void SwitchToDevUI()
        {
            ExecuteMethod(nameof(SwitchToDevUI), () =>
            {
                _isProdTemporary = false;
                API.SegmentAnalytics.Initialize();

                devLabel.TextColor = SelectedColor;
                prodLabel.TextColor = UnselectedColor;
                UpdateSwitchingUI();
            });
        }

        Command _okOrChangeTappedCommand;
        /// <summary>
        /// Gets the command for OkOrChangeTapped.
        /// </summary>
        public Command OkOrChangeTappedCommand => _okOrChangeTappedCommand ?? (_okOrChangeTappedCommand = new Command(async () => await OkOrChangeTapped()));

        protected Task OkOrChangeTapped()
        {
            return ExecuteMethodAsync(nameof(OkOrChangeTapped), async () =>
            {
                // If the choice is unchanged, the popups are dismissed and no state is touched.
                if (_isProdTemporary == _isStoredEnvironmentProd)
                {
                    await PopupNavigation.Instance.PopAllAsync();
                }
                else
                {
                    var database = API.GetDatabase();
                    // Default data is ensured before the environment preferences are changed.
                    database.EnsureDefaultData(false);

                    /// ASSUMPTIONS --- assume the boolean for development if it's false
                    Core.AppAssumptions.SetProductionMode(_isProdTemporary);
                    // This persists the new environment, and the cache-refresh flag set next makes
                    // the next run reload its data.
                    AppPreferencesUtility.SetEnvironment(_isProdTemporary);

                    /// force cache refresh
                    AppPreferencesUtility.SetForceCacheRefreshOnNextRun(true);

                    ////////////////// TAKE EFFECTS ////////////////
                    await PopupNavigation.Instance.PopAllAsync();

                    /// END THE SESSION FOR A FRESH NEW AUTH
                    API.Application.EndSession(true, true);

                    /// let the user know what's up
                    string envString = _isProdTemporary ? "Production" : "Development";
                    // The toast comes last, after the popups are closed and the session has ended.
                    API.Dialogs.Toast($"Switched to {envString} environment", TimeSpan.FromSeconds(2));
                }
            });
        }
    }
}
