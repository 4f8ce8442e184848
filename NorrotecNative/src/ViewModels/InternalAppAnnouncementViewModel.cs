/*
 * Shows an in-app announcement held in a Legal object, reading its caption and content through a
 * cast to LegalInfo. Closing starts a background call that marks the announcement's opt-in
 * complete and pops the popup without waiting for that call. It then awaits the optional
 * OnCompleteOptIn callback, so callers can continue once the announcement is dismissed.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Core;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class InternalAppAnnouncementViewModel : BaseViewModel
    {
        private Command _closeAnnouncementCommand;

        public InternalAppAnnouncementViewModel(INavigation navigation, Legal announcement) : base(nameof(InternalAppAnnouncementViewModel), navigation, Analytics.Screen_Internal_App_Announcement)
        {
            _announcement = announcement;
        }

        public Func<Task> OnCompleteOptIn { get; set; }

        private Legal _announcement { get; set; }
        /// <summary>
        /// The ?. operator turns a null cast result into null text instead of an exception.
        /// </summary>
        public string AnnouncementTitle => ((LegalInfo)_announcement)?.caption;
        public string AnnouncementBody => ((LegalInfo)_announcement)?.content;

        public Command CloseAnnouncementCommand
        {
            get
            {
                return _closeAnnouncementCommand ?? (_closeAnnouncementCommand = new Command(async () =>
                {
                    await CloseAnnouncementAsync();
                }));
            }
        }

        protected Task CloseAnnouncementAsync()
        {
            return ExecuteMethodAsync(nameof(CloseAnnouncementAsync), async () =>
            {
                // Not awaited, so the popup closes even if marking the opt-in is slow or fails.
                // The request uses the legal_id of the announcement passed to the constructor.
                CoreUtility.FireAndForgetTask(() =>
                {
                    return API.Application.MarkAnnouncementOptinCompleteAsync(_announcement.legal_id);
                });

                await PopupNavigation.Instance.PopAsync();
                if (OnCompleteOptIn != null)
                {
                    await OnCompleteOptIn();
                }
            }, null, false);
        }
    }
}
