/*
 * Builds the account screen's menu: a header row, then two switch rows for push notifications and
 * camera permission, stored in MenuHead and MenuItems. Tapping a switch runs a command that either
 * asks the platform for the permission or opens the app's system settings page. The notification
 * outcome arrives later through one-shot MessagingCenter subscriptions that set the switch. The
 * camera outcome is awaited directly. OnAppear re-reads both permissions so the switches match the
 * device each time the page is shown, including after returning from settings.
 */
using System;
using System.Collections.Generic;
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using Norrotec.Native.Helpers;
using System.Threading.Tasks;
using Xamarin.Essentials;
using MenuItem = Norrotec.Native.Models.UI.MenuItem;

namespace Norrotec.Native.ViewModels
{
   public class AccountViewModel : MenuViewModel
   {
      /// <summary>
      /// Kept after Initialize so the permission callbacks and OnAppear can flip IsToggled on the
      /// same row shown in the menu.
      /// </summary>
      private MenuItem _pushNotificationsMenuItem;
      private MenuItem _cameraPermissionsMenuItem;

      public AccountViewModel(INavigation navigation) : base("AccountViewModel", navigation, "My Account")
      {
         // Fills HeaderText, SubheaderText, MenuHead and MenuItems, and sets both switch fields;
         // the toggle and load methods below use those fields.
         Initialize();
      }

      public string Text_ManageLinkText
      {
         get
         {
            return API.Localize(I18NToken.AccountPage_Manage_Link, 
               "You can manage Account Settings (i.e name, phone, and email) at www.surveypanel.example.");
         }
      }

      public string Text_BasicInformationTitleText
      {
         get
         {
            return API.Localize(I18NToken.AccountPage_Basic_Information_Title,
               "Basic Information");
         }
      }

      public string Text_AccountSettingsTitle
      {
         get
         {
            return API.Localize(I18NToken.AccountPage_HeaderText,
               "Account Settings");
         }
      }

      public string Text_NotificationsTitle
      {
         get
         {
            return API.Localize(I18NToken.AccountPage_NotificationsTitleText,
               "Notifications");
         }
      }

      public string Text_NotificationsSubtitle
      {
         get
         {
            return API.Localize(I18NToken.AccountPage_NotificationsSubtitleText,
               "Get notified about new opportunities");
         }
      }

      public string Text_CameraPermissionsTitle
      {
         get
         {
            return API.Localize(I18NToken.AccountPage_CameraPermissionsTitleText,
               "Camera Permissions");
         }
      }

      public string Text_CameraPermissionsSubtitle
      {
         get
         {
            return API.Localize(I18NToken.AccountPage_CameraPermissionsSubtitleText,
               "Turn on camera for verification");
         }
      }

      public string HeaderText { get; set; }
      public string SubheaderText { get; set; }

      private void Initialize()
      {
         // The switch rows take their commands from the lazily created properties, so the same
         // Command instances are attached here and reused later.
         ExecuteMethod(() =>
         {
            HeaderText = Text_AccountSettingsTitle;

            string email = API.Application.CurrentUser.email;
            SubheaderText = !String.IsNullOrEmpty(email) ? email : API.Application.CurrentUser.email;

            MenuHead = new MenuHead
            {
               PageTitle = HeaderText,
               PageSubtitle = SubheaderText,
               HasProfilePicture = false,
               CloseColor = CloseIconColor.white,
               CloseIcon = CloseIconKind.arrow
            };

            var items = new List<MenuItem>();

            items.Add(new MenuItem()
            {
               Kind = MenuItemKind.MenuListHeaderDisplayItem,
               Title = Text_BasicInformationTitleText,
               Subtext = Text_ManageLinkText
            });

            _pushNotificationsMenuItem = new MenuItem()
            {
               Kind = MenuItemKind.MenuDisplayItemSwitch,
               Title = Text_NotificationsTitle,
               Subtext = Text_NotificationsSubtitle,
               OnTappedCommand = ToggleNotificationsCommand
            };

            items.Add(_pushNotificationsMenuItem);

            _cameraPermissionsMenuItem = new MenuItem()
            {
               Kind = MenuItemKind.MenuDisplayItemSwitch,
               Title = Text_CameraPermissionsTitle,
               Subtext = Text_CameraPermissionsSubtitle,
               OnTappedCommand = ToggleCameraPermissionsCommand
            };

            items.Add(_cameraPermissionsMenuItem);

            // Assigned once as a new collection of the header row followed by the two switch rows,
            // in that order.
            MenuItems = new ObservableCollection<MenuItem>(items);
         });
      }

      private Command _toggleNotificationsCommand;
      public Command ToggleNotificationsCommand
      {
         get
         {
            // Created on first access and cached, so every read returns the same Command.
            return _toggleNotificationsCommand ?? (_toggleNotificationsCommand = new Command(async () => await ToggleNotifications()));
         }
      }

      private void SetUpNotificationPermissionListeners()
      {
         ExecuteMethod(() =>
         {
            // Unsubscribing before subscribing keeps repeated taps from stacking duplicate
            // handlers for the same message.
            MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");
            MessagingCenter.Subscribe<INorrotecApplication>(this, "PushNotificationGranted", (application) =>
            {
               // Each handler removes both subscriptions, so only the first granted or denied
               // message after a tap changes the switch. Later messages are ignored until the next
               // tap subscribes again.
               MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");
               MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");

               SetNotificationToggle(true);
            });

            MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");
            MessagingCenter.Subscribe<INorrotecApplication>(this, "PushNotificationDenied", (application) =>
            {
               MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationDenied");
               MessagingCenter.Unsubscribe<INorrotecApplication>(this, "PushNotificationGranted");

               SetNotificationToggle(false);
            });
         });
      }
      private void SetNotificationToggle(bool toggled)
      {
         // The switch change is queued through ExecuteBeginMethodOnUI. The null check skips the
         // update if the notification row has not been built.
         ExecuteBeginMethodOnUI(() =>
         {
            if (_pushNotificationsMenuItem != null)
            {
               _pushNotificationsMenuItem.IsToggled = toggled;
            }
         });
      }

      protected Task ToggleNotifications()
      {
         return ExecuteMethodAsync(async () =>
         {
            // Unknown means the user has not been asked yet. Registering for push should raise the
            // system prompt, and its answer comes back as the granted or denied message.
            if (await API.ViewPlatform.CheckNotificationPermissionStatusAsync() == PermissionStatus.Unknown)
            {
               SetUpNotificationPermissionListeners();
               API.ViewPlatform.RegisterForPushNotifications();
            }
            else
            {
               // Once a status is known, the app cannot prompt again, so it sends the user to the
               // settings page. The listeners are still set so a later message can update the
               // switch. The cast requires API.Application to be a NorrotecApplication.
               SetUpNotificationPermissionListeners();
               ((NorrotecApplication)API.Application).RecentAppLeaveReason = AppLeaveReason.NotificationSettings;
               AppInfo.ShowSettingsUI();
            }
         });
      }

      private Command _toggleCameraPermissionsCommand;
      public Command ToggleCameraPermissionsCommand
      {
         get
         {
            return _toggleCameraPermissionsCommand ?? (_toggleCameraPermissionsCommand = new Command(async () => await ToggleCameraPermissions()));
         }
      }
      protected Task ToggleCameraPermissions()
      {
         return ExecuteMethodAsync(async () =>
         {
            PermissionStatus oldStatus = await API.ViewPlatform.CheckCameraPermissionStatusAsync();
            // A request is made when the status is Unknown, or on Android whenever it is not
            // Granted. For example, Denied on Android asks again, while Denied elsewhere opens
            // settings.
            if (oldStatus == PermissionStatus.Unknown || (DeviceInfo.Platform == DevicePlatform.Android && oldStatus != PermissionStatus.Granted))
            {
               PermissionStatus newStatus = await API.ViewPlatform.RequestCameraPermissionsAsync();
               // The switch shows the result of the request itself, so it ends off if the user
               // refuses.
               _cameraPermissionsMenuItem.IsToggled = newStatus == PermissionStatus.Granted;
            }
            else
            {
               AppInfo.ShowSettingsUI();
            }
         });
      }

      protected void LoadCameraPermissions()
      {
         // The returned task is not awaited, so OnAppear can finish before the camera switch is
         // updated.
         ExecuteMethodAsync(async () =>
         {
            PermissionStatus status = await API.ViewPlatform.CheckCameraPermissionStatusAsync();
            _cameraPermissionsMenuItem.IsToggled = status == PermissionStatus.Granted;
         });
      }

      protected void LoadPushNotificationPermissions()
      {
         ExecuteMethod(() =>
         {
            _pushNotificationsMenuItem.IsToggled = API.ViewPlatform.HasPushNotificationPermissions();
         });
      }

      public override void OnAppear()
      {
         ExecuteMethod(() =>
         {
            // base.OnAppear runs first. The camera read is then started asynchronously and the
            // notification read completes synchronously.
            base.OnAppear();
            LoadCameraPermissions();
            LoadPushNotificationPermissions();
         });
      }
   }
}
