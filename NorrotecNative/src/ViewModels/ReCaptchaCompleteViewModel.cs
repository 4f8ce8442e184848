/*
 * Drives the page shown after a successful reCAPTCHA check, offering to go on to the profile or
 * back to the dashboard. The profile route shows a loading popup and picks the profile page by the
 * current user's profile state. It pushes that page and then removes this completion page from the
 * navigation stack. The dashboard route pops to the root page.
 */
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Modals;
using Norrotec.Native.Pages.Profile;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
	public class ReCaptchaCompleteViewModel : BaseViewModel
	{
		private Command _goToProfileCommand;
		private Command _goToDashboardCommand;

		public ReCaptchaCompleteViewModel(INavigation navigation)
			: base("ReCaptchaCompleteViewModel", navigation, "ReCaptcha Complete")
		{
		}

		/// <summary>
		/// Text properties pair an I18N token with an English default string.
		/// </summary>
		public string Text_Heading_Success { get => API.Localize(I18NToken.Verification_ReCaptcha_Success_H1, "Full experience unlocked!"); }
		public string Text_Body_Success { get => API.Localize(I18NToken.Verification_ReCaptcha_Success_Body1, "Complete Profile to receive 4X the amount of survey questions."); }
		public string Text_Button_Success_Primary { get => API.Localize(I18NToken.Verification_ReCaptcha_Success_PrimaryAction, "Continue to Profile"); }
		public string Text_Button_Success_Secondary { get => API.Localize(I18NToken.Verification_ReCaptcha_Success_SecondaryAction, "Done"); }

		public Command GoToProfileCommand
		{
			get => _goToProfileCommand ?? (_goToProfileCommand = new Command(async () => await GoToProfileAsync()));
		}

		/// <summary>
		/// Whether or not navigation succeeds, the finally block pops every popup, so the loading
		/// popup cannot stay on screen.
		/// </summary>
		public Task GoToProfileAsync()
		{
			return ExecuteMethodAsync("GoToProfileAsync", async () =>
			{
				try
				{
					await PopupNavigation.Instance.PushAsync(
						new LoadingPopup(""), true);

					Page page;
					// A complete profile goes straight to the overview; any other state starts at
					// the intro page.
					if (API.Application.CurrentUser.profile.profile_state == Norrotec.SDK.Models.ProfileState.complete)
					{
						ProfileOverviewPage overview = new ProfileOverviewPage();
						await Navigation.PushAsync(overview);
					}
					else
					{
						ProfileIntroPage intro = new ProfileIntroPage();
						await Navigation.PushAsync(intro);
					}

					// After the push, the last stack entry is the newly shown profile page.
					page = Navigation.NavigationStack.LastOrDefault();

					// Remove ReCaptchaCompletePage from the navigation stack
					if (page != null)
					{
						// For example, with a stack of [root, ReCaptchaCompletePage,
						// ProfileOverviewPage], removal leaves [root, ProfileOverviewPage], so
						// Back skips the completion screen.
						var possiblePage = Navigation.NavigationStack.FirstOrDefault(x => x is Pages.Verify.ReCaptchaCompletePage);
						if (possiblePage != null)
						{
							page.Navigation.RemovePage(possiblePage);
						}
					}
				}
				finally
				{
					await PopupNavigation.Instance.PopAllAsync();
				}
			});
		}

		public Command GoToDashboardCommand
		{
			get => _goToDashboardCommand ?? (_goToDashboardCommand = new Command(async () => await GoToDashboardAsync()));
		}

		public Task GoToDashboardAsync()
		{
			// The stack is popped to its root page.
			return ExecuteMethodAsync("GoToDashboardAsync", () => Navigation.PopToRootAsync());
		}

		public override void OnAppear()
		{
			ExecuteMethod("OnAppear", () =>
			{
				base.OnAppear();
				API.SegmentAnalytics.ScreenView("ReCaptcha Complete");
			});
		}
	}
}
