/*
 * Supplies a generic error popup with a localized title, body and button label, each passing an
 * English default to API.Localize, and a button command that closes the popup. The command pops
 * the topmost popup from the shared PopupNavigation stack, and it runs through the base class's
 * ExecuteMethodAsync wrapper under the name ClosePopup.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Views;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class GenericErrorAlertViewModel : BaseViewModel, IAlertPopupViewModel
    {
        private Command _buttonCommand;

        public GenericErrorAlertViewModel(INavigation navigation) : base(nameof(GenericErrorAlertViewModel), navigation, string.Empty)
        {
        }

        public string Text_Title
        {
            get
            {
                return API.Localize(I18NToken.Generic_Error, "Error");
            }
        }

        public string Text_Body
        {
            get
            {
                return API.Localize(I18NToken.Generic_Error_Body, "Something went wrong. Please try again.");
            }
        }

        public string Text_Button
        {
            get
            {
                return API.Localize(I18NToken.Generic_Close, "Close");
            }
        }

        public Command ButtonCommand
        {
            get
            {
                // Built on first access and then reused, so every binding that reads this property
                // gets the same Command instance.
                return _buttonCommand ?? (_buttonCommand = new Command(async () =>
                {
                    await ClosePopup();
                }));
            }
        }

        private Task ClosePopup()
        {
            return ExecuteMethodAsync(nameof(ClosePopup), async () =>
            {
                await PopupNavigation.Instance.PopAsync();
            }, null, false);
        }
    }
}
