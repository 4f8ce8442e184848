/*
 * Drives the reCAPTCHA page. It exposes a domain URL from app settings, an icon, and texts for
 * binding. VerifyReCaptchaTokenAsync receives a token, sends it to the SDK, and records analytics.
 * If the returned user is approved, it goes to the success page; in any other case, including a
 * thrown exception, it shows an error popup built on ReCaptchaErrorPopupViewModel. The success
 * path pushes the completion page and removes the reCAPTCHA and verify-choice pages beneath it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Core;
using Norrotec.Native.Modals;
using Norrotec.Native.Models.App;
using Norrotec.Native.Pages.Profile;
using Norrotec.Native.Pages.Verify;
using Norrotec.SDK.Events;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
	public class ReCaptchaViewModel : BaseViewModel
	{
		private string _domainUrl;
		private ImageSource _boxIcon;
		private Command _navigateBackCommand;

		public ReCaptchaViewModel(INavigation navigation) : base("ReCaptchaViewModel", navigation, "ReCaptcha")
		{
			// The domain is set before ApplyVisuals, so both are in place once construction ends.
			DomainUrl = AppAssumptions.RECAPTCHA_DOMAIN;

			ApplyVisuals();
		}

		/// <summary>
		/// SetProperty stores the value in the backing field so bound views can pick up the change.
		/// </summary>
		public string DomainUrl
		{
			set
			{
				SetProperty(ref _domainUrl, value);
			}
			get => _domainUrl;
		}

		public ImageSource BoxIcon
		{
			get => _boxIcon;
			set
			{
				SetProperty(ref _boxIcon, value);
			}
		}

		public string Text_Heading_Pending { get => API.Localize(I18NToken.Verification_ReCaptcha_H1, "Unlock the full experience"); }
		public string Text_Body_Pending1 { get => API.Localize(I18NToken.Verification_ReCaptcha_Body1, "To unlock the full Obvetix experience we need to ensure you’re not a robot. Verify that you’re not a robot by clicking the button below."); }
		public string Text_Body_Pending2 { get => API.Localize(I18NToken.Verification_ReCaptcha_Body2, "Once verified you can redeem points for rewards!"); }


		public Command NavigateBackCommand
		{
			get => _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBackAsync()));
		}

		public Task NavigateBackAsync()
		{
			return ExecuteMethodAsync("NavigateBackAsync", () => Navigation.PopAsync());
		}

		public override void OnAppear()
		{
			ExecuteMethod("OnAppear", () =>
			{
				base.OnAppear();
				API.SegmentAnalytics.ScreenView("ReCaptcha");
			});
		}


		/// <summary>
		/// isVerified starts false and becomes true only for an approved status on a non-null user
		/// and item, so a null reply or any exception leads to the error popup.
		/// </summary>
		public Task VerifyReCaptchaTokenAsync(string tokenString)
		{
			return ExecuteMethodAsync("VerifyReCaptchaTokenAsync", async () =>
			{
				bool isVerified = false;
				try
				{
					var input = new VerificationInput() { token = tokenString };
					var user = await API.Application.ExecuteSDK(x => x.ProtocolRegister.RequestVerificationCaptchaAsync(input));
					// Submission is tracked only after the SDK call returns; a thrown call is
					// tracked as an error with its message instead.
					API.SegmentAnalytics.TrackVerificationSubmitted(VerificationKind.google_recaptcha);
					if (user != null && user.item != null)
					{
						isVerified = user.item.verification_status == VerificationStatus.approved;
					}
				}
				catch (Exception e)
				{
					LogError(e, "VerifyReCaptchaTokenAsync");
					var error = e.Message;
					API.SegmentAnalytics.TrackVerificationError(VerificationKind.google_recaptcha, error, ErrorSource.frontend, null);

				}

				if (isVerified)
				{
					GoToSuccessPage();
				}
				else
				{
					// The error popup gets this page's navigation, so its buttons pop pages
					// relative to the reCAPTCHA page.
					var popup = new GenericErrorPopup(new ReCaptchaErrorPopupViewModel(Navigation));
					await PopupNavigation.Instance.PushAsync(popup);
				}
			});
		}

		public void ApplyVisuals()
		{
			ExecuteMethod("ApplyVisuals", () =>
			{
				// The icon is set from an embedded SVG resource path string.
				BoxIcon = "resource://Norrotec.Native.SVG.verify.treasure_box_closed.svg";
			});
		}

		public void GoToSuccessPage()
		{
			ExecuteBeginMethodOnUI("GoToSuccessPage", async () =>
			{
				try
				{
					await PopupNavigation.Instance.PushAsync(
						new LoadingPopup(""), true);

					// The user refresh starts here but is awaited only after navigation, so it
					// runs while the completion page is pushed.
					var refreshTask = API.Application.RefreshUserAsync();

					await Navigation.PushAsync(new ReCaptchaCompletePage());

					// ToList takes a copy so removals do not change the sequence being walked;
					// [root, VerifyChoicePage, ReCaptchaPage, ReCaptchaCompletePage] becomes
					// [root, ReCaptchaCompletePage].
					foreach (var page in Navigation.NavigationStack.Where(x => x is ReCaptchaPage || x is VerifyChoicePage).ToList())
					{
						Navigation.RemovePage(page);
					}
					await refreshTask;
				}
				finally
				{
					// Runs even if the refresh or navigation throws, so the loading popup is
					// always dismissed.
					await PopupNavigation.Instance.PopAllAsync();
				}
			});
		}
	}
}
