/*
 * Shows a full-screen prompt asking the user to enable push notifications. Tapping the turn-on
 * button subscribes to the granted and denied MessagingCenter messages and then asks the platform
 * to register for push notifications. Whichever answer arrives drops both subscriptions and sends
 * the user home through Close. Skip reaches the same Close path without asking, and OnDisappear
 * clears the subscriptions if the modal leaves any other way.
 */
using System;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
	public class PushNotificationPermissionModalViewModel : BaseViewModel
	{
		/// <summary>
		/// Both commands are created on the first read of their property and cached here, so
		/// bindings always get the same instance.
		/// </summary>
		Command _skipCommand;
		Command _turnOnButtonTappedCommand;

		public PushNotificationPermissionModalViewModel(INavigation navigation) : base("PushNotificationPermissionModalViewModel", navigation, "Push Notification Permission")
		{
		}

		/// <summary>
		/// Each text property passes its token and an English default string to API.Localize on
		/// every read.
		/// </summary>
		public string Text_Title { get { return API.Localize(I18NToken.Dashboard_PushNotification_Title, "Don't miss out!"); } }
		public string Text_Message { get { return API.Localize(I18NToken.Dashboard_PushNotification_Message, "Enable push notifications for first dibs on new ways to earn points. Go to your phone Settings to change this at any time."); } }
		public string Text_TurnOn { get { return API.Localize(I18NToken.Dashboard_PushNotification_Button, "Turn on Notifications"); } }
		public string Text_Skip { get { return API.Localize(I18NToken.PushNotification_Skip, "Maybe later"); } }

		public override void OnAppear()
		{
			ExecuteMethod("OnAppear", () =>
			{
				base.OnAppear();
				API.SegmentAnalytics.ScreenView("Push Notifcation Permission");
			});
		}

		public override void OnDisappear()
		{
			ExecuteMethod("OnDisappear", () =>
			{
				base.OnDisappear();
				// Removes the subscriptions when the modal leaves the screen, so a permission
				// answer that comes later does not call back into this view model.
				MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");
				MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");
			});
		}


		/// <summary>
		/// Callback for the granted message; its signature takes the sending INorrotecApplication
		/// to match the subscription.
		/// </summary>
		public void AccessGranted(INorrotecApplication application)
		{
			ExecuteMethod("AccessGranted", () =>
			{
				MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");
				MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");
				Close();
			});
		}

		/// <summary>
		/// Callback for the denied message; it ends the same way as a grant, so either answer
		/// closes the modal.
		/// </summary>
		public void AccessDenied(INorrotecApplication application)
		{
			ExecuteMethod("AccessDenied", () =>
			{
				MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");
				MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");
				Close();
			});
		}


		/// <summary>
		/// Close runs through ExecuteBeginMethodOnUI and unsubscribes again, so the Skip path also
		/// leaves no handler behind.
		/// </summary>
		public void Close()
		{
			ExecuteBeginMethodOnUI("Close", () =>
			{
				MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");
				MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");
				(Application.Current as MainApp).NavigateToHome(true);
			});
		}

		public Command SkipCommand
		{
			get
			{
				return _skipCommand ?? (_skipCommand = new Command(Skip));
			}
		}

		public void Skip()
		{
			ExecuteMethod("Skip", () =>
			{
				Close();
			});
		}

		public Command TurnOnButtonTappedCommand
		{
			get
			{
				return _turnOnButtonTappedCommand ?? (_turnOnButtonTappedCommand = new Command(TurnOnButtonTapped));
			}
		}

		public void TurnOnButtonTapped()
		{
			ExecuteMethod("TurnOnButtonTapped", () =>
			{
				// The handlers are registered before the request is made, so an answer sent right
				// after registration is not missed.
				MessagingCenter.Subscribe<INorrotecApplication>(this, "PushNotificationGranted", AccessGranted);
				MessagingCenter.Subscribe<INorrotecApplication>(this, "PushNotificationDenied", AccessDenied);
				API.ViewPlatform.RegisterForPushNotifications();
			});
		}
	}
}
