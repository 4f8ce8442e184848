/*
 * Backs a menu screen that shows a web address: the constructor stores the menu header and URL for
 * binding, and when the page appears it reports a screen view under the header's analytics name.
 */
using Norrotec.Native.API;
using Norrotec.Native.Helpers;
using Norrotec.Native.Interfaces;
using Norrotec.Native.Models.Api;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class MenuWebViewModel : BaseViewModel
    {
        public MenuWebViewModel(INavigation navigation, Models.UI.MenuHead menuHead, string url, string analyticsScreen)
            : base("MenuWebViewModel", navigation, analyticsScreen)
        {
            MenuHead = menuHead;
            URL = url;
        }
 
        public MenuHead MenuHead { get; set; }

        public string URL { get; set; }

        /// <summary>
        /// Runs the base appear logic first, then the screen view, whose name comes from the header
        /// passed to the constructor.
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
