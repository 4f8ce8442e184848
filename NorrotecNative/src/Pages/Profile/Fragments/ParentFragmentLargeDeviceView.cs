/*
 * Applies the large-device look of the parent fragment by painting the page background a light
 * yellow and hiding one child logout button and three parts of the "more" dashboard.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Norrotec.Native.Constants;
using Norrotec.Native.Controllers.UI;
using Norrotec.Native.Effects;
using Norrotec.Native.Elements;
using Norrotec.Native.Handlers;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Profile.Modals;
using Norrotec.Native.Services.UI;
using static Norrotec.Native.Effects.TrueShadowEffect;
using Norrotec.Native.Elements.ProgressRing;
using FFImageLoading.Transformations;
using Norrotec.Native.Cells.UI;
using Norrotec.Native.Elements.Indicator;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Pages;
using Acr.UserDialogs;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    public partial class ParentFragment
    {
        /// <summary>
        /// Only sets properties on elements that already exist and never makes anything visible, so
        /// calling it more than once gives the same result.
        /// </summary>
        void SetupLargeUI()
        {
            // Full page background color.
            this.BackgroundColor = Color.FromHex(StyleConstants.LIGHT_NAV_YELLOW);

            // Hide these.
            this.ChildLogoutButton.IsVisible = false;
            this.ParentMoreDashTrustedSourceContentView.IsVisible = false;
            this.ParentMoreDashHelpContentView.IsVisible = false;
            // With the child logout button also hidden above, neither logout button shows in this
            // layout.
            this.ParentMoreDashLogoutButton.IsVisible = false;
        }
    }
}
