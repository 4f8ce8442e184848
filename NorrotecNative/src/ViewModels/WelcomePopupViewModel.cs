/*
 * Backs a three-page welcome popup whose page texts are localized getters. CurrentPosition tracks
 * the page shown, and IsNextVisible is derived from it so the Next button hides on the last page.
 * Next moves forward one page, while Close and Skip both dismiss the popup through the
 * Rg.Plugins.Popup PopPopupAsync extension on Navigation.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Norrotec.Native.CS;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class WelcomePopupViewModel : BaseViewModel
    {
        int _currentPosition;

        Command _closeCommand;
        Command _nextCommand;
        Command _skipCommand;

        #region Constructors
        public WelcomePopupViewModel(INavigation navigation) : base("WelcomePopupViewModel", navigation, "Welcome Popup")
        {
        }
        #endregion

        #region Properties
        public string Text_Page1_Title => API.Localize(I18NToken.Welcome_Popup_Title_P1, "Welcome to Obvetix");
        public string Text_Page1_Subtitle_Top => API.Localize(I18NToken.Welcome_Popup_Subtitle_Top_P1, "Thanks for signing up.");
        public string Text_Page1_Subtitle_Bottom => API.Localize(I18NToken.Welcome_Popup_Subtitle_Bottom_P1, "Time to start earning points!");
        public string Text_Page1_Bottom => API.Localize(I18NToken.Welcome_Popup_Bottom_P1, "Learn how you can get to your first reward in 3 easy steps");

        public string Text_Page2_Title => API.Localize(I18NToken.Welcome_Popup_Title_P2, "Earn rewards in 1-2-3");
        public string Text_Page2_Step1_Heading => API.Localize(I18NToken.Welcome_Popup_Step1_Heading, "1. Tap on tiles");
        public string Text_Page2_Step1_Subheading => API.Localize(I18NToken.Welcome_Popup_Step1_Subheading, "and earn points for your opinions");

        public string Text_Page2_Step2_Heading => API.Localize(I18NToken.Welcome_Popup_Step2_Heading, "2. Stay focused");
        public string Text_Page2_Step2_Subheading => API.Localize(I18NToken.Welcome_Popup_Step2_Subheading, "and give your honest feedback");

        public string Text_Page2_Step3_Heading => API.Localize(I18NToken.Welcome_Popup_Step3_Heading, "3. Get verified");
        public string Text_Page2_Step3_Subheading => API.Localize(I18NToken.Welcome_Popup_Step3_Subheading, "to unlock the full experience");

        public string Text_Page3_Title => API.Localize(I18NToken.Welcome_Popup_Title_P3, "You're on your way!");
        public string Text_Page3_Subtitle => API.Localize(I18NToken.Welcome_Popup_Subtitle_P3, "Earn and redeem points for a reward from your favorite brands.");
        public string Text_Page3_Bottom => API.Localize(I18NToken.Welcome_Popup_Bottom_P3, "Every 1,000 points is worth $5 and you can choose from options like Amazon.com, Spotify or Nike.");

        public string Text_GetStarted => API.Localize(I18NToken.Welcome_Popup_Get_Started, "Get Started");
        public string Text_Skip => API.Localize(I18NToken.Welcome_Popup_Skip, "SKIP");
        public string Text_Next => API.Localize(I18NToken.Welcome_Popup_Next, "NEXT");

        /// <summary>
        /// Computed rather than stored, so it only updates when the CurrentPosition setter raises
        /// its change. Example: positions 0 and 1 give true, and position 2 gives false.
        /// </summary>
        public bool IsNextVisible => !(CurrentPosition == 2);

        public int CurrentPosition
        {
            get => _currentPosition;
            set
            {
                // Notifications are sent only on a real change, so setting the same position again
                // sends neither notification.
                if (value != _currentPosition)
                {
                    SetProperty(ref _currentPosition, value);
                    // Needed because IsNextVisible has no setter of its own; without this the Next
                    // button would keep its old visibility after a page change.
                    OnPropertyChanged(nameof(IsNextVisible));
                }
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Lazily created and reused, like the other two commands.
        /// </summary>
        public Command CloseCommand => _closeCommand ?? (_closeCommand = new Command(async () => await Close()));
        protected Task Close()
        {
            return ExecuteMethodAsync(nameof(Close), async () =>
            {
                await Navigation.PopPopupAsync();
            });
        }

        public Command NextCommand => _nextCommand ?? (_nextCommand = new Command(Next));
        
        protected void Next()
        {
            ExecuteMethod(nameof(Next), () =>
            {
                // Goes through the property setter, so the increment raises both change
                // notifications; from 1 it reaches 2 and hides Next.
                CurrentPosition++;
            });
        }

        /// <summary>
        /// Skip does the same as Close here, popping the popup with no further steps.
        /// </summary>
        public Command SkipCommand => _skipCommand ?? (_skipCommand = new Command(async () => await Skip()));

        protected Task Skip()
        {
            return ExecuteMethodAsync(nameof(Skip), async () =>
            {
                await Navigation.PopPopupAsync();
            });
        }

        #endregion
    }
}
