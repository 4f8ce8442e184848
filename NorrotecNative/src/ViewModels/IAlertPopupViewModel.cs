/*
 * Read-only title, body and button text plus a Xamarin.Forms Command, for an alert with one
 * button.
 */
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Pages.Popups;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public interface IAlertPopupViewModel
    {
        string Text_Title { get; }
        string Text_Body { get; }
        string Text_Button { get; }
        Command ButtonCommand { get; }
    }
}
