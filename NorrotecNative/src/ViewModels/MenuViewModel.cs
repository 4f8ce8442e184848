/*
 * Abstract base for menu list screens: MenuHead and MenuItems are filled from outside, and when
 * the page appears it reports a screen view named by the header.
 */
using Norrotec.Native.API;
using Norrotec.Native.Helpers;
using Norrotec.Native.Interfaces;
using Norrotec.Native.Models.Api;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace Norrotec.Native.ViewModels
{
    public abstract class MenuViewModel : BaseViewModel
    {
        public MenuViewModel(string trackPrefix, INavigation navigation, string analyticsScreen)
            : base(trackPrefix, navigation, analyticsScreen)
        {
        }

        public MenuHead MenuHead { get; set; }

        public ObservableCollection<Models.UI.MenuItem> MenuItems { get; set; }

        /// <summary>
        /// MenuHead must be set before the page appears, because its AnalyticsScreenName is read
        /// here after the base appear logic runs.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView(MenuHead.AnalyticsScreenName);
            });
        }
    }
}
