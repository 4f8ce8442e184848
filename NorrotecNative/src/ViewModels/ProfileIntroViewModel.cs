/*
 * Drives the profile intro screen: localized texts plus a back command and a start command. Back
 * pops the current page. Start pushes the profile form shell and then removes the intro page from
 * the navigation stack, so going back from the form skips the intro.
 */
using Norrotec.Native.Extensions;
using Norrotec.Native.Pages.Profile;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ProfileIntroViewModel : BaseViewModel
    {
        private Command _navigateBackCommand;
        private Command _completeProfileCommand;

        public ProfileIntroViewModel(INavigation navigation) : base("ProfileIntroViewModel", navigation, "Profile Start")
        {
        }

        public string IntroTitle
        {
            get => API.Localize(I18NToken.Profile_Intro_Title, "Complete your profile");
        }
        
        public string IntroBodyOne
        {
            get => API.Localize(I18NToken.Profile_Intro_Body_One, "Make the most out of Obvetix and get up to 4X MORE QUESTIONS when you fill out your demographic details. It takes less than five minutes.");
        }

        public string IntroBodyTwo
        {
            get => API.Localize(I18NToken.Profile_Intro_Body_Two, "This information is only used to match your profile with questions that are relevant to you.");
        }
        public string IntroBodyThree
        {
            get => API.Localize(I18NToken.Profile_Intro_Body_Three, "You will only need to do this once.");
        }
        public string ButtonText
        {
            get => API.Localize(I18NToken.Profile_Intro_Button_Text, "Start");
        }

        public Command NavigateBackCommand
        {
            get
            {
                // Created on first read and cached, so every binding read returns the same command
                // instance.
                return _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBackAsync()));
            }
        }

        public Task NavigateBackAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateBackAsync), () =>
            {
                return Navigation.PopAsync();
            });
        }

        public Command CompleteProfileCommand
        {
            get
            {
                return _completeProfileCommand ?? (_completeProfileCommand = new Command(async () => await CompleteProfileAsync()));
            }
        }

        public Task CompleteProfileAsync()
        {
            return ExecuteFunction(nameof(CompleteProfileAsync), async () =>
            {
                // Captured before the push; after it, the last page on the stack would be the new
                // shell page.
                var currentPage = Navigation.NavigationStack.LastOrDefault();
                var shellPage = new ProfileFormShellPage();
                await Navigation.PushAsync(shellPage);
                if (currentPage != null)
                {
                    // The intro page is removed only after the push completes, so the stack is
                    // never left without a visible page.
                    Navigation.RemovePage(currentPage);
                }
            });
        }

        /// <summary>
        /// Runs the base appear work and then records the "Profile: Start" screen view.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Profile: Start");
            });
        }
    }
}
