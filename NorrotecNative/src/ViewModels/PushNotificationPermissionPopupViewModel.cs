/*
 * Shows a popup version of the push notification prompt through the Rg.Plugins.Popup extensions on
 * the page's navigation. Turning notifications on subscribes to the granted and denied messages,
 * then asks the platform to register. Either reply or Skip closes the popup with PopPopupAsync,
 * which leaves the page beneath it in place rather than navigating home.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
	public class PushNotificationPermissionPopupViewModel : BaseViewModel
	{
		
		private Command _turnOnNotificationsCommand;
		private Command _skipCommand;
		public PushNotificationPermissionPopupViewModel(INavigation navigation) : base("PushNotificationPermissionPopupViewModel", navigation, "Push Notification Permission Popup")
		{
		}

		public string Text_Title { get { return API.Localize(I18NToken.PushNotification_Popup_Title, "Don't miss out!"); } }
		public string Text_Subtitle_Top { get { return API.Localize(I18NToken.PushNotification_Popup_Message, "Enable push notifications for first dibs on new ways to earn points."); } }
		public string Text_Subtitle_Bottom { get { return API.Localize(I18NToken.PushNotification_Popup_SubMessage, "Go to your phone Settings to change this at any time."); } }
		public string Text_TurnOn { get { return API.Localize(I18NToken.PushNotification_Popup_Button, "Turn on Notifications"); } }
		public string Text_Later { get { return API.Localize(I18NToken.PushNotification_Skip, "Maybe later"); } }
		public override void OnAppear()
		{
			ExecuteMethod("OnAppear", () =>
			{
				base.OnAppear();
				API.SegmentAnalytics.ScreenView("Push Notifcation Permission");
			});
		}
		#region Commands
		public Command TurnOnNotificationsCommand
		{
			get
			{
				// Created on first read and cached, so repeated bindings share one command.
				return _turnOnNotificationsCommand ?? (_turnOnNotificationsCommand = new Command(TurnOnNotifications));
			}
		}
		protected void TurnOnNotifications()
		{
			ExecuteMethod("TurnOnNotifications", () =>
			{
				// Each handler removes the subscription for its own message before closing the
				// popup.
				MessagingCenter.Subscribe<INorrotecApplication>(this, "PushNotificationGranted", (application) =>
				{
					MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");
					Navigation.PopPopupAsync();
				});
				MessagingCenter.Subscribe<INorrotecApplication>(this, "PushNotificationDenied", (application) =>
				{
					MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");
					Navigation.PopPopupAsync();
				});
				// Registration is requested only after both handlers are in place, so a quick
				// reply still finds a subscriber.
				API.ViewPlatform.RegisterForPushNotifications();
			});
		}

		public new Command SkipCommand
		{
			get
			{
				// The async lambda awaits Skip, so the returned task of the popup close is
				// observed instead of dropped.
				return _skipCommand ?? (_skipCommand = new Command(async () => await Skip()));
			}
		}

		protected Task Skip()
		{
			return ExecuteMethodAsync("Skip", () =>
				{
					// Closes only the topmost popup.
					return Navigation.PopPopupAsync();
				});
		}
		#endregion

	}
}
