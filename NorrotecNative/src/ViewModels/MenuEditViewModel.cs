/*
 * Holds the menu header and the item being edited for a menu edit screen, and exposes both to
 * bindings as settable properties; it does no loading or saving itself.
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
    public class MenuEditViewModel : BaseViewModel
    {
        /// <summary>
        /// The tracking name is fixed, while the analytics screen name comes from the caller.
        /// </summary>
        public MenuEditViewModel(INavigation navigation, Models.UI.MenuHead menuHead, Models.UI.MenuEditItem menuEditItem, string analyticsScreen)
            : base("MenuEditViewModel", navigation, analyticsScreen)
        {
            MenuHead = menuHead;
            MenuEditItem = menuEditItem;
        }
 
        public MenuHead MenuHead { get; set; }

        public MenuEditItem MenuEditItem { get; set; }
    }
}
