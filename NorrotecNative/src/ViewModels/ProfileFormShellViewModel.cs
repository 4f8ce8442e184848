/*
 * Hosts the multi-step profile form as a carousel of eight fragment views, running from basic
 * information to a save step. Construction loads the current user's profile, keeps a clone in
 * NewUserProfile for the step view models to edit, builds the fragments and sets the first
 * progress values. CurrentPosition is the carousel index: back and next change it, and next is
 * gated by the current fragment's ValidateForm. PositionChangedCommand then refreshes the progress
 * bar and tells the newly shown fragment it appeared. A shared transition flag keeps back and next
 * from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Profile.Fragments;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ProfileFormShellViewModel : BaseViewModel
    {
        /// <summary>
        /// Maps each page kind to its index in ProfileFragments. The numbers must match the list
        /// order built in Initialize, or NavigateToFragment lands on the wrong fragment.
        /// </summary>
        private Dictionary<ProfilePageKind, int> _fragmentPositions;
        /// <summary>
        /// True while a back or next run is in progress. Both methods return at once while it is
        /// set, and a finally block resets it, even after an early return or an exception.
        /// </summary>
        private bool _isTransitioning;
        private string _progressBarText;
        private Rectangle _currentProgress;
        private int _currentPosition;
        private UserProfile _userProfile;
        private UserProfile _newUserProfile;
        private List<ContentView> _profileFragments;
        private bool _isCarouselAnimationEnabled;

        public ProfileFormShellViewModel(INavigation navigation) : base(nameof(ProfileFormShellViewModel), navigation, "")
        {
            // Initialize must run first, because ApplyProgressVisuals does nothing while
            // ProfileFragments is null. Visual is still null here, so only the text and the
            // rectangle are set, not the bar's visibility.
            Initialize();
            ApplyProgressVisuals();
        }

        public string NextButtonText => API.Localize(I18NToken.Profile_Shell_Button_Next, "Next");
        public string ProgressStep => API.Localize(I18NToken.Profile_Shell_Progress_Step, "Step {0} of {1}");
        public string SaveProfileText => API.Localize(I18NToken.Profile_Shell_Save, "Save");

        public IProfileFormShellVisual Visual { get; set; }

        public string ProgessBarText
        {
            get => _progressBarText;
            set => SetProperty(ref _progressBarText, value);
        }
        public Rectangle CurrentProgress
        {
            get => _currentProgress;
            set => SetProperty(ref _currentProgress, value);
        }
        public int CurrentPosition
        {
            get => _currentPosition;
            set => SetProperty(ref _currentPosition, value);
        }
        public UserProfile UserProfile
        {
            get => _userProfile;
            set => SetProperty(ref _userProfile, value);
        }
        public UserProfile NewUserProfile
        {
            get => _newUserProfile;
            set => SetProperty(ref _newUserProfile, value);
        }
        public List<ContentView> ProfileFragments
        {
            get => _profileFragments;
            set => SetProperty(ref _profileFragments, value);
        }
        public bool IsCarouselAnimationEnabled
        {
            get => _isCarouselAnimationEnabled;
            set => SetProperty(ref _isCarouselAnimationEnabled, value);
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.ViewPlatform.ToggleViewResizeWithKeyboard(true);

                // Loading all fragments but the first one since it loads on creation.
                if (ProfileFragments != null)
                {
                    // Starting at 1 skips the first fragment, which Initialize already started,
                    // and the save fragment is skipped as well. The tasks are not awaited; the
                    // education, employment and ethnicity view models return at once on later
                    // calls.
                    for (var i = 1; i < ProfileFragments.Count; i++)
                    {
                        if (ProfileFragments[i] is IProfileFragment fragment && !(fragment is SaveFragment))
                        {
                            CoreUtility.FireAndForgetTask(() => fragment.ViewModel.InitializeAsync());
                        }
                    }
                }
            });
        }

        public override void OnDisappear()
        {
            ExecuteMethod(nameof(OnDisappear), () =>
            {
                base.OnDisappear();
                // Turns off the keyboard resize that OnAppear turned on.
                API.ViewPlatform.ToggleViewResizeWithKeyboard(false);
            });
        }

        private Command _navigateBackCommand;
        public Command NavigateBackCommand => _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBackAsync(), GetPositionChangeEligibility));

        public Task NavigateBackAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateBackAsync), async () =>
            {
                if (_isTransitioning)
                {
                    return;
                }

                _isTransitioning = true;
                try
                {
                    // Past the first step, back only moves the carousel one step; on the first
                    // step it pops the whole form.
                    if (CurrentPosition != 0)
                    {
                        CurrentPosition--;
                        return;
                    }

                    await Navigation.PopAsync();
                }
                finally
                {
                    _isTransitioning = false;
                }
            });
        }

        private Command _navigateNextCommand;
        public Command NavigateNextCommand => _navigateNextCommand ?? (_navigateNextCommand = new Command(async () => await NavigateNextAsync(), GetPositionChangeEligibility));

        public Task NavigateNextAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateNextAsync), async () =>
            {
                if (_isTransitioning)
                {
                    return;
                }

                _isTransitioning = true;
                try
                {
                    var keyboardHelper = DependencyService.Get<IKeyboardHelper>();
                    // Waits 250 ms only when the helper reports that it hid the keyboard; a
                    // missing helper or a false result skips the wait.
                    if (keyboardHelper?.HideKeyboardAndUnfocus() == true)
                    {
                        await Task.Delay(250);
                    }

                    // There is no advance from the last index (7, the save step). Otherwise the
                    // move happens only when the current item is an IProfileFragment whose
                    // ValidateForm returns true; for example, at position 3 a failed education
                    // check leaves CurrentPosition at 3.
                    if (CurrentPosition < ProfileFragments.Count - 1)
                    {
                        if (ProfileFragments.ElementAt(CurrentPosition) is IProfileFragment fragment && fragment.ViewModel.ValidateForm())
                        {
                            CurrentPosition++;
                        }
                    }
                }
                finally
                {
                    _isTransitioning = false;
                }
            });
        }

        public void NavigateToFragment(ProfilePageKind profilePage)
        {
            ExecuteMethod(nameof(NavigateToFragment), () =>
            {
                // The dictionary indexer throws KeyNotFoundException for a kind not in the map.
                CurrentPosition = _fragmentPositions[profilePage];
            });
        }

        private Command _positionChangedCommand;
        /// <summary>
        /// Setting CurrentPosition alone only raises a change notification; progress and fragment
        /// appearance update only when this command runs.
        /// </summary>
        public Command PositionChangedCommand => _positionChangedCommand ?? (_positionChangedCommand = new Command(OnPositionChanged));

        public void OnPositionChanged()
        {
            ExecuteMethod(nameof(OnPositionChanged), () =>
            {
                ApplyProgressVisuals();
                OnCarouselPositionChanged();
            });
        }

        public void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                IsCarouselAnimationEnabled = true;

                UserProfile = API.Application.CurrentUser.profile;
                // UserProfile keeps the value from CurrentUser.profile, and NewUserProfile holds
                // the clone that the step view models read in their constructors. It is assigned
                // before any fragment below is built.
                NewUserProfile = UserProfile.Clone();

                var basicInformationFragment = new BasicInformationFragment(this);
                // The first fragment is initialized here without awaiting and told it appeared,
                // because OnAppear starts only the later fragments.
                basicInformationFragment.ViewModel.InitializeAsync();
                basicInformationFragment.ViewModel.OnFragmentAppear();

                var profileFragments = new List<ContentView>()
                {
                    basicInformationFragment,
                    new AddressFragment(this),
                    new EthnicityFragment(this),
                    new EducationFragment(this),
                    new EmploymentFragment(this),
                    new IncomeHouseholdFragment(this),
                    new ParentFragment(this),
                    new SaveFragment(this)
                };

                ProfileFragments = profileFragments;
                _fragmentPositions = new Dictionary<ProfilePageKind, int>()
                {
                    { ProfilePageKind.basic_info, 0},
                    { ProfilePageKind.address, 1},
                    { ProfilePageKind.ethnicity, 2},
                    { ProfilePageKind.education, 3},
                    { ProfilePageKind.employment, 4},
                    { ProfilePageKind.income_household, 5},
                    { ProfilePageKind.parenting, 6},
                    { ProfilePageKind.save, 7}
                };
            });
        }

        public void ApplyProgressVisuals()
        {
            ExecuteMethod(nameof(ApplyProgressVisuals), () =>
            {
                if (ProfileFragments == null)
                {
                    return;
                }

                // With 8 fragments and the default format, position 0 gives "Step 1 of 8" and a
                // width of 1/8 = 0.125, and position 6 gives "Step 7 of 8" and 0.875. Position 7,
                // the save step, hides the bar instead. Converting the count to double avoids
                // integer division, which would give 0.
                if (CurrentPosition < ProfileFragments.Count - 1)
                {
                    Visual?.ShowProgressBar();
                    ProgessBarText = CreateProgressStepText(CurrentPosition + 1);
                    CurrentProgress = CreateRectangle((CurrentPosition + 1) / Convert.ToDouble(ProfileFragments.Count));
                }
                else
                {
                    Visual?.HideProgressBar();
                }
            });
        }

        protected Rectangle CreateRectangle(double rectangleLength)
        {
            // The rectangle starts at 0,0 with a height of 1 and the given fraction as its width.
            return ExecuteFunction(nameof(CreateRectangle), () => new Rectangle(0, 0, rectangleLength, 1));
        }

        protected string CreateProgressStepText(int pageNumber)
        {
            return ExecuteFunction(nameof(CreateProgressStepText), () => string.Format(ProgressStep, pageNumber.ToString(), ProfileFragments.Count.ToString()));
        }

        public void OnCarouselPositionChanged()
        {
            ExecuteMethod(nameof(OnCarouselPositionChanged), () =>
            {
                if (ProfileFragments != null)
                {
                    // The bounds check keeps an out-of-range position from indexing the list;
                    // items that are not IProfileFragment get no appear call.
                    if (CurrentPosition >= 0 && CurrentPosition < ProfileFragments.Count)
                    {
                        if (ProfileFragments[CurrentPosition] is IProfileFragment currentFragment)
                        {
                            currentFragment.ViewModel.OnFragmentAppear();
                        }
                    }
                }
            });
        }

        private bool GetPositionChangeEligibility()
        {
            // Serves as CanExecute for back and next, reflecting the same flag the two methods
            // check themselves.
            return ExecuteFunction(nameof(GetPositionChangeEligibility), () => !_isTransitioning);
        }
    }
}
