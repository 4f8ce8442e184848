/*
 * Runs the swipeable welcome walkthrough shown before login. InitializeUI builds three pages from
 * bundled SVG resources and localized title and body texts, and sets the first page's button
 * visibility. CurrentPosition is the shared state: the next and back commands move it by one, and
 * each change goes through OnPropertyChanged, which logs the matching Welcome screen view to both
 * analytics clients and switches the skip, back and previous buttons. On the last page, next
 * pushes the welcome page, skip pushes it from any page, and the login command pushes the login
 * page.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.Onboarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.ViewModels
{
    public class OnboardingViewModel : BaseViewModel
    {
        /// <summary>
        /// Zero-based index of the visible walkthrough page; 0 to 2 match the three pages added in
        /// InitializeUI.
        /// </summary>
        private int _currentPosition;
        /// <summary>
        /// SVG resource paths that are copied into the page items when those items are built.
        /// </summary>
        private string _pageOneSvgSource;
        private string _pageTwoSvgSource;
        private string _pageThreeSvgSource;
        private string _pageFourSvgSource;
        /// <summary>
        /// Visibility flags for the navigation buttons; each page visual method sets all three
        /// together.
        /// </summary>
        private bool _isBackButtonVisible;
        private bool _isPrevButtonVisible;
        private bool _isSkipButtonVisible;

        /// <summary>
        /// "Welcome 1" is passed as the analytics screen because the walkthrough opens on the first
        /// page.
        /// </summary>
        public OnboardingViewModel(Xamarin.Forms.INavigation navigation) : base("OnboardingViewModel", navigation, "Welcome 1")
        {
            // The pages are built in the constructor, so OnboardPages is already filled when the
            // view model is handed out.
            InitializeUI();
        }

        #region PROPERTIES

        public string Text_Page_One_Title
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Page1_Title, "Easy to play");
            }
        }

        public string Text_Page_One_Body
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Page1_BodyText, "Tap a tile to pull up a new question.");
            }
        }

        public string Text_Page_Two_Title
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Page2_Title, "Easy to answer");
            }
        }

        public string Text_Page_Two_Body
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Page2_BodyText, "The more questions you answer, the more points you get.");
            }
        }

        public string Text_Page_Three_Title
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Page3_Title, "Easy to earn");
            }
        }

        public string Text_Page_Three_Body
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Page3_BodyText, "Redeem your points for cool rewards.");
            }
        }

        /// <summary>
        /// The fourth page texts reuse the welcome tokens rather than onboarding page tokens.
        /// </summary>
        public string Text_Page_Four_Title
        {
            get
            {
                return API.Localize(I18NToken.Welcome_Title, "Welcome to Obvetix");
            }
        }

        public string Text_Page_Four_Body
        {
            get
            {
                return API.Localize(I18NToken.Welcome_Body, "Put your opinions to work for free.");
            }
        }

        public string Text_Onboarding_Next_Button
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Next_Button, "Next");
            }
        }

        public string Text_Onboarding_Login_Button
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Login_Button, "Log in");
            }
        }

        public string Text_Skip
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Skip_Button, "SKIP");
            }
        }

        public string Text_Prev
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Prev_Button, "PREV");
            }
        }

        /// <summary>
        /// Uses the same token as Text_Onboarding_Next_Button; only the fallback text differs, in
        /// letter case.
        /// </summary>
        public string Text_Next
        {
            get
            {
                return API.Localize(I18NToken.Onboarding_Next_Button, "NEXT");
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification of its own; InitializeUI assigns it
        /// once, from the constructor.
        /// </summary>
        public ObservableCollection<OnboardPageItem> OnboardPages { get; set; }

        /// <summary>
        /// Each set goes through SetProperty, and OnPropertyChanged turns a change of this property
        /// into analytics and button updates.
        /// </summary>
        public int CurrentPosition
        {
            get
            {
                return _currentPosition;
            }
            set
            {
                SetProperty(ref _currentPosition, value);
            }
        }

        public string PageOneSvgSource
        {
            get
            {
                return _pageOneSvgSource;
            }
            set
            {
                SetProperty(ref _pageOneSvgSource, value);
            }
        }

        public string PageTwoSvgSource
        {
            get
            {
                return _pageTwoSvgSource;
            }
            set
            {
                SetProperty(ref _pageTwoSvgSource, value);
            }
        }

        public string PageThreeSvgSource
        {
            get
            {
                return _pageThreeSvgSource;
            }
            set
            {
                SetProperty(ref _pageThreeSvgSource, value);
            }
        }

        public string PageFourSvgSource
        {
            get
            {
                return _pageFourSvgSource;
            }
            set
            {
                SetProperty(ref _pageFourSvgSource, value);
            }
        }

        public bool IsBackButtonVisible
        {
            get
            {
                return _isBackButtonVisible;
            }
            set
            {
                SetProperty(ref _isBackButtonVisible, value);
            }
        }

        public bool IsPrevButtonVisible
        {
            get
            {
                return _isPrevButtonVisible;
            }
            set
            {
                SetProperty(ref _isPrevButtonVisible, value);
            }
        }


        public bool IsSkipButtonVisible
        {
            get
            {
                return _isSkipButtonVisible;
            }
            set
            {
                SetProperty(ref _isSkipButtonVisible, value);
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Sets the page-one button state directly, then builds the page items. Each item copies
        /// the SVG path and the localized strings at this moment, so later changes to those
        /// properties do not reach the items.
        /// </summary>
        public void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                IsBackButtonVisible = false;
                IsSkipButtonVisible = true;
                IsPrevButtonVisible = false;
                PageOneSvgSource = "resource://Norrotec.Native.SVG.onboard.onboard_page_one.svg";
                PageTwoSvgSource = "resource://Norrotec.Native.SVG.onboard.onboard_page_two.svg";
                PageThreeSvgSource = "resource://Norrotec.Native.SVG.onboard.onboard_page_three.svg";

                // The order of adding fixes each index: page1 is position 0 and page3 is position
                // 2, which NavigateNext treats as the last page.
                OnboardPages = new ObservableCollection<OnboardPageItem>();
                var page1 = new OnboardPageItem { SvgSource = this.PageOneSvgSource, TitleText = Text_Page_One_Title, BodyText = Text_Page_One_Body };
                var page2 = new OnboardPageItem { SvgSource = this.PageTwoSvgSource, TitleText = Text_Page_Two_Title, BodyText = Text_Page_Two_Body };
                var page3 = new OnboardPageItem { SvgSource = this.PageThreeSvgSource, TitleText = Text_Page_Three_Title, BodyText = Text_Page_Three_Body };

                OnboardPages.Add(page1);
                OnboardPages.Add(page2);
                OnboardPages.Add(page3);
            });
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Calls the base first; then, only for CurrentPosition, it logs the screen view to both
        /// analytics clients and applies that page's button layout. For example, moving from page
        /// one to page two sets position 1, which logs "Welcome 2" and shows back and prev while
        /// hiding skip. Position values other than 0, 1 or 2 only go through the base call.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                if (propertyName == nameof(CurrentPosition))
                {
                    if (CurrentPosition == 0)
                    {
                        API.Analytics.TrackScreenView("Welcome 1");
                        API.SegmentAnalytics.ScreenView("Welcome 1");
                        ApplyPageOneVisual();
                    }
                    else if (CurrentPosition == 1)
                    {
                        API.Analytics.TrackScreenView("Welcome 2");
                        API.SegmentAnalytics.ScreenView("Welcome 2");
                        ApplyPageTwoVisual();
                    }
                    else if (CurrentPosition == 2)
                    {
                        API.Analytics.TrackScreenView("Welcome 3");
                        API.SegmentAnalytics.ScreenView("Welcome 3");
                        ApplyPageThreeVisual();
                    }
                }
            });
        }

        #endregion

        #region Visual Effects

        /// <summary>
        /// First page: only skip is shown, since there is no earlier page to go back to.
        /// </summary>
        protected void ApplyPageOneVisual()
        {
            ExecuteMethod(nameof(ApplyPageOneVisual), () =>
            {
                IsBackButtonVisible = false;
                IsSkipButtonVisible = true;
                IsPrevButtonVisible = false;
            });
        }

        /// <summary>
        /// Back and prev are shown and skip is hidden, the same layout that ApplyPageThreeVisual
        /// applies for position 2.
        /// </summary>
        protected void ApplyPageTwoVisual()
        {
            ExecuteMethod(nameof(ApplyPageTwoVisual), () =>
            {
                IsBackButtonVisible = true;
                IsSkipButtonVisible = false;
                IsPrevButtonVisible = true;
            });
        }

        /// <summary>
        /// Applies the same flags as ApplyPageTwoVisual for the position-2 page.
        /// </summary>
        protected void ApplyPageThreeVisual()
        {
            ExecuteMethod(nameof(ApplyPageThreeVisual), () =>
            {
                IsBackButtonVisible = true;
                IsSkipButtonVisible = false;
                IsPrevButtonVisible = true;
            });

        }

        #endregion

        #region CommandActions

        /// <summary>
        /// Cached so bindings keep one Command instance for the login button.
        /// </summary>
        private Command _navigateToLoginCommand;

        public Command NavigateToLoginCommand
        {
            get
            {
                return _navigateToLoginCommand ?? (_navigateToLoginCommand = new Command(async () => await NavigateToLogin()));
            }
        }

        /// <summary>
        /// Pushes a new LoginPage, built with false as its constructor argument, onto the
        /// navigation stack.
        /// </summary>
        private Task NavigateToLogin()
        {
            return ExecuteMethodAsync(nameof(NavigateToLogin), async () =>
            {
                await Navigation.PushAsync(new LoginPage(false));
            });
        }

        private Command _navigateNextCommand;

        public Command NavigateNextCommand
        {
            get
            {
                return _navigateNextCommand ?? (_navigateNextCommand = new Command(async () => await NavigateNext()));
            }
        }

        /// <summary>
        /// At position 2 it pushes the welcome page instead of advancing; otherwise it adds one.
        /// For example, from 1 it moves to 2 and logs "Welcome 3"; from 2 the position stays 2 and
        /// WelcomePage is pushed. Unlike the other commands here, it goes through
        /// ExecuteMethodOrSkipAsync.
        /// </summary>
        public Task NavigateNext()
        {
            return ExecuteMethodOrSkipAsync(nameof(NavigateNext), async () =>
            {
                if (CurrentPosition == 2)
                {
                    await Navigation.PushAsync(new WelcomePage());
                }
                else
                {
                    CurrentPosition++;
                }
            });
        }

        private Command _navigateBackCommand;

        public Command NavigateBackCommand
        {
            get
            {
                // Bound directly to the synchronous NavigateBack, since that step only changes the
                // position.
                return _navigateBackCommand ?? (_navigateBackCommand = new Command(NavigateBack));
            }
        }

        /// <summary>
        /// Subtracts one, and OnPropertyChanged then updates analytics and the button flags; for
        /// example, from 2 it moves to 1 and logs "Welcome 2".
        /// </summary>
        public void NavigateBack()
        {
            ExecuteMethod(nameof(NavigateBack), () =>
            {
                CurrentPosition--;
            });
        }


        private Command _skipCommand;

        public Command SkipCommand
        {
            get
            {
                // Skip returns void, so the command does not wait for the push to finish.
                return _skipCommand ?? (_skipCommand = new Command(Skip));
            }
        }

        /// <summary>
        /// Jumps straight to the welcome page from any position and leaves CurrentPosition
        /// unchanged.
        /// </summary>
        public void Skip()
        {
            ExecuteMethodAsync(nameof(Skip), async () =>
            {
                await Navigation.PushAsync(new WelcomePage());
            });
        }

        #endregion
    }
}
