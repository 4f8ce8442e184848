/*
 * Backs a two-button confirmation popup shown when a deep link would take the user off the current
 * page. The caller supplies one async callback for each choice. Each button's command first closes
 * the popup and then awaits the matching callback, so the callback runs with the popup already
 * gone. Both commands are created on first use and then reused. The title, body and button texts
 * are localized, with built-in fallbacks.
 */
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Extensions;
using Norrotec.Native.Modals;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// View model containing the necessary data to bind and present the DeepLinkLeavePageConfirmationPopup modal.
    /// </summary>
    public class DeepLinkLeavePageConfirmationPopupViewModel : BaseViewModel, IConfirmationPopupViewModel
    {
        /// <summary>
        /// The caller's callbacks, assigned once in the constructor through the private property
        /// setters so that bindings get change notifications.
        /// </summary>
        private Func<Task> _confirmFunc;
        private Func<Task> _denyFunc;

        private Command _confirmCommand;
        private Command _denyCommand;

        public DeepLinkLeavePageConfirmationPopupViewModel(INavigation navigation, Func<Task> confirmFunc, Func<Task> denyFunc) : base(nameof(DeepLinkLeavePageConfirmationPopupViewModel), navigation, "Confirmation Popup")
        {
            ConfirmFunc = confirmFunc;
            DenyFunc = denyFunc;
        }

        #region Text Properties
        public string Text_Title => API.Localize(I18NToken.App_DeepLink_LeavePage_Title, "Leaving this page?");
        public string Text_Body => API.Localize(I18NToken.App_DeepLink_LeavePage_Body, "If you leave this page, your progress could be lost.");
        public string Text_ConfirmButtonText => API.Localize(I18NToken.App_DeepLink_LeavePage_ConfirmButtonText, "Let's go");
        public string Text_DenyButtonText => API.Localize(I18NToken.App_DeepLink_LeavePage_DenyButtonText, "Not now");
        #endregion // end Text Properties

        #region Function Properties
        public Func<Task> ConfirmFunc { get => _confirmFunc; private set => SetProperty(ref _confirmFunc, value); }
        public Func<Task> DenyFunc { get => _denyFunc; private set => SetProperty(ref _denyFunc, value); }
        #endregion // end Function Properties

        #region Commands
        public Command ConfirmCommand
        {
            get
            {
                // Created on first read and cached, so every binding gets the same Command
                // instance.
                return _confirmCommand ?? (_confirmCommand = new Command(async () => await Confirm()));
            }
        }

        protected Task Confirm()
        {
            return ExecuteMethodAsync(nameof(Confirm), async () =>
            {
                // The popup is popped before the callback runs, so any navigation the callback
                // starts begins from the page underneath rather than on top of the popup.
                await Navigation.PopPopupAsync();
                await ConfirmFunc?.Invoke();
            }, canReenter: false);
        }

        public Command DenyCommand
        {
            get
            {
                return _denyCommand ?? (_denyCommand = new Command(async () => await Deny()));
            }
        }

        protected Task Deny()
        {
            return ExecuteMethodAsync(nameof(Deny), async () =>
            {
                await Navigation.PopPopupAsync();
                await DenyFunc?.Invoke();
            }, canReenter: false);
        }
        #endregion // end Commands
    }
}
