/*
 * Backs an error popup for a reward card that cannot be found. Its single button closes every open
 * popup and then returns the navigation stack to its root page.
 */
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class RewardCardNotFoundErrorPopupViewModel : BaseViewModel, IAlertPopupViewModel
    {
        public RewardCardNotFoundErrorPopupViewModel(INavigation navigation) : base(nameof(RewardCardNotFoundErrorPopupViewModel), navigation, string.Empty)
        {
        }

        public string Text_Title => API.Localize(I18NToken.Generic_Error, "Error");

        public string Text_Body => API.Localize(I18NToken.Redeem_Card_Not_Found_ErrorBody, "Card cannot be found");

        public string Text_Button => API.Localize(I18NToken.Generic_Close, "Close");

        private Command _buttonCommand;
        public Command ButtonCommand
        {
            get => _buttonCommand ??= new Command(async () => await GoToHomeAsync());
        }

        async System.Threading.Tasks.Task GoToHomeAsync()
        {
            await ExecuteMethodAsync(async () =>
            {
                // Popups are cleared before the page stack is popped, so no popup stays above the
                // root page.
                await PopupNavigation.Instance.PopAllAsync();
                await Navigation.PopToRootAsync();
            });
        }
    }
}
