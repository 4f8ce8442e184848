/*
 * Dashboard fragment built from a DashboardItem, which passes that item and the string
 * "RedeemFragment" to the base constructor.
 */
using Xamarin.Forms;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms.Internals;
using Acr.UserDialogs;
using Plugin.GoogleAnalytics;
using Rg.Plugins.Popup.Services;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        public RewardsOverviewFragment(DashboardItem dashboardItem) : base(dashboardItem, "RedeemFragment")
        {
            // Creates the controls declared in the paired XAML file; they stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
