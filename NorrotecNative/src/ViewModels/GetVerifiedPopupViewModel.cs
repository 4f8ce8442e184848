/*
 * Backs a popup that prompts the user to get verified. It exposes four localized strings, each
 * passing an English default to API.Localize, and a cached close command. Closing pops the popup
 * through the INavigation popup extension and only then runs AfterClosedCommand, so a caller can
 * chain follow-up work once the popup is gone.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class GetVerifiedPopupViewModel : BaseViewModel
    {
        private Command _closeCommand;

        public GetVerifiedPopupViewModel(INavigation navigation) : base(nameof(GetVerifiedPopupViewModel), navigation, "Get Verified")
        {
        }

        public string Text_Title
        {
            get
            {
                return API.Localize(I18NToken.Get_Verified_Title, "It's time to get verified");
            }
        }

        public string Text_Subtitle_Top
        {
            get
            {
                return API.Localize(I18NToken.Get_Verified_Subtitle_Top, "Unlock the full Obvetix® experience.");
            }
        }

        public string Text_Subtitle_Bottom
        {
            get
            {
                return API.Localize(I18NToken.Get_Verified_Subtitle_Bottom, "Once you're verified, you can redeem your points for rewards.");
            }
        }

        public string Text_GetStarted
        {
            get
            {
                return API.Localize(I18NToken.Get_Verified_Action_Button, "Get Started");
            }
        }

        public Command AfterClosedCommand { get; set; }

        public Command CloseCommand
        {
            get
            {
                // Created lazily on first read, and later reads return the same Command.
                return _closeCommand ?? (_closeCommand = new Command(async () =>
                {
                    await Close();
                }));
            }
        }

        protected Task Close()
        {
            return ExecuteMethodAsync(nameof(Close), async () =>
            {
                await Navigation.PopPopupAsync();
                // This runs after the pop has finished. The null-conditional skips it when no
                // caller set AfterClosedCommand, and the command receives a null parameter.
                AfterClosedCommand?.Execute(null);
            }, null, false);
        }
    }
}
