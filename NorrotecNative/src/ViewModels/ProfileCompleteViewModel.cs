/*
 * Runs the confirmation screen shown once profile editing finishes: localized texts plus one
 * command that leaves the screen. When the constructor flag is set, the command opens a new
 * ProfileOverviewPage and removes this screen from the stack. Otherwise it lets an overview page
 * already on the stack refresh its data and pops back to it. Appearing logs an analytics screen
 * view.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Pages.Profile;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ProfileCompleteViewModel : BaseViewModel
    {
        /// <summary>
        /// Set once by the constructor and read only by ProceedToOverviewAsync to pick between
        /// replacing this page and popping it.
        /// </summary>
        private bool _wasProfileIncomplete;
        private Command _proceedToOverviewCommand;

        public ProfileCompleteViewModel(INavigation navigation, bool wasProfileIncomplete) : base(nameof(ProfileCompleteViewModel), navigation, "Profile Complete")
        {
            _wasProfileIncomplete = wasProfileIncomplete;
        }

        public string TitleThanks => API.Localize(I18NToken.Profile_Complete_Header, "Thanks!");
        public string BodyOne => API.Localize(I18NToken.Profile_Complete_Body_One, "Your profile is now complete.");
        public string BodyTwo => API.Localize(I18NToken.Profile_Complete_Body_Two, "If anything changes, you can update your profile after three months.");
        public string GotItButtonText => API.Localize(I18NToken.Profile_Complete_Button_Text, "Got it");

        public Command ProceedToOverviewCommand => _proceedToOverviewCommand ?? (_proceedToOverviewCommand = new Command(async () => await ProceedToOverviewAsync()));

        private Task ProceedToOverviewAsync()
        {
            return ExecuteFunction(nameof(ProceedToOverviewAsync), async () =>
            {
                if (_wasProfileIncomplete)
                {
                    // The top page is read before the push, because afterwards LastOrDefault would
                    // return the new overview page instead of this one.
                    var currentPage = Navigation.NavigationStack.LastOrDefault();
                    var profileDetailsPage = new ProfileOverviewPage();

                    await Navigation.PushAsync(profileDetailsPage);

                    if (currentPage != null)
                    {
                        // Removing the old page after the push leaves the overview directly above
                        // whatever preceded this screen, so going back does not return here.
                        Navigation.RemovePage(currentPage);
                    }
                }
                else
                {
                    // Only the first ProfileOverviewPage on the stack is told to refresh; if there
                    // is none, the pop still happens.
                    if (Navigation.NavigationStack.FirstOrDefault(page => page is ProfileOverviewPage) is ProfileOverviewPage profileDetails)
                    {
                        profileDetails.ViewModel.ToggleAllowDataRefresh();
                    }

                    await Navigation.PopAsync();
                }
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Profile: Updated");
            });
        }
    }
}
