/*
 * Backs the generic error popup that appears when reCAPTCHA verification fails. It supplies the
 * error texts and two commands through IErrorPopupViewModel. Both commands first dismiss all
 * popups and then move the page stack. The try-again command pops one page, and the later command
 * pops to the root.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
	public class ReCaptchaErrorPopupViewModel : BaseViewModel, IErrorPopupViewModel
	{
		private Command _primaryButtonCommand;
		private Command _secondaryButtonCommand;

		public ReCaptchaErrorPopupViewModel(INavigation navigation) : base("ReCaptchaErrorPopupViewModel", navigation, "ReCaptcha Error")
		{
		}

		public string Text_Title { get => API.Localize(I18NToken.Generic_Error_UhOh, "Uh oh..."); }
		public string Text_Body { get => API.Localize(I18NToken.Generic_Server_Error_Body, "There was a server error. Please try again later."); }
		public string Text_PrimaryButton { get => API.Localize(I18NToken.Generic_TryAgain, "Try again"); }
		public string Text_SecondaryButton { get => API.Localize(I18NToken.Generic_MaybeLater, "Maybe Later"); }


		public Command PrimaryButtonCommand
		{
			// Commands are created lazily and cached; each awaits its async navigation method.
			get => _primaryButtonCommand ?? (_primaryButtonCommand = new Command(async () => await GotoVerifyChoicePageAsync()));
		}

		private Task GotoVerifyChoicePageAsync()
		{
			return ExecuteMethodAsync("GotoVerifyChoicePageAsync", async () =>
			{
				// Popups are cleared first because they sit above the page stack. With the
				// navigation it was given by ReCaptchaViewModel, popping one page leaves the
				// reCAPTCHA page for the page before it.
				await PopupNavigation.Instance.PopAllAsync(true);
				await Navigation.PopAsync();
			});
		}


		public Command SecondaryButtonCommand
		{
			get => _secondaryButtonCommand ?? (_secondaryButtonCommand = new Command(async () => await GoToRootPageAsync()));
		}

		private Task GoToRootPageAsync()
		{
			return ExecuteMethodAsync("GoToRootPageAsync", async () =>
			{
				await PopupNavigation.Instance.PopAllAsync(true);
				// Leaves the verification flow entirely and returns to the root page.
				await Navigation.PopToRootAsync();
			});
		}

	}
}
