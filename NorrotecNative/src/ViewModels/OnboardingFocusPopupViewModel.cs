/*
 * Backs a popup that introduces the focus questions during onboarding. Its four strings come from
 * localization with English fallbacks. The close command pops the popup off the navigation's popup
 * stack through the Rg.Plugins.Popup extension, and when the popup appears it logs a fixed screen
 * name.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Helpers;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;

namespace Norrotec.Native.ViewModels
{
    public class OnboardingFocusPopupViewModel : BaseViewModel
    {
        private Command _closeCommand;

        public OnboardingFocusPopupViewModel(INavigation navigation) : base("OnboardingFocusPopupViewModel", navigation, "Onboarding Focus")
        {
        }
        public string Text_Title
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Focus_Title, "It pays to stay focused");
            }
        }

        public string Text_Subtitle_Top
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Focus_Subtitle_Top, "We want to test your focus and separate you from other members.");
            }
        }

        public string Text_Subtitle_Bottom
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Focus_Subtitle_Bottom, "You'll need to get some of them correct to move into the verification phase.");
            }
        }
        public string Text_GetStarted
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Focus_Action_Button, "Get Started");
            }
        }

        public Command CloseCommand
        {
            get
            {
                // Built once and cached; each run awaits Close, which goes through
                // ExecuteMethodAsync under its own name.
                return _closeCommand ?? (_closeCommand = new Command(async () => await Close()));
            }
        }

        /// <summary>
        /// The lambda returns the pop task itself rather than awaiting it, so ExecuteMethodAsync
        /// receives that task directly.
        /// </summary>
        protected Task Close()
        {
            return ExecuteMethodAsync(nameof(Close), () =>
            {
                return Navigation.PopPopupAsync();
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Onboarding Focus");
            });
        }
    }
}
