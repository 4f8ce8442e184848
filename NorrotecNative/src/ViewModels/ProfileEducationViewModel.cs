/*
 * Backs the education step of the profile form: it loads the education levels, holds the chosen
 * one and writes it into the profile it shares with the form shell. The shell's NewUserProfile is
 * captured once in the constructor, so every selection edits that same object. InitializeAsync
 * fills the list and preselects the saved level. The SelectedEducation setter copies each choice
 * into the profile and revalidates it, and ValidateForm lets the shell hold the user on this step
 * until a level is picked.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Education = Norrotec.Native.Models.UI.Education;

namespace Norrotec.Native.ViewModels
{
    public class ProfileEducationViewModel : BaseViewModel, IProfileContentViewModel
    {
        private IList _educationItemsSource;
        private Education _selectedEducation;
        private bool _hasEducationError;

        public ProfileEducationViewModel(INavigation navigation, ProfileFormShellViewModel shellViewModel) : base(nameof(ProfileEducationViewModel), navigation, "Profile Education")
        {
            // The reference is captured here; if the shell later assigns a different
            // NewUserProfile, this view model keeps writing to the old one.
            UserProfile = shellViewModel.NewUserProfile;
        }

        public string Text_Title => API.Localize(I18NToken.Profile_Education_Title, "What is your education level?");
        public string Text_Directions => API.Localize(I18NToken.Profile_Education_Directions, "Pick one:");

        public bool HasInitialized { get; private set; }

        public UserProfile NewUserProfile { get; set; }
        public UserProfile UserProfile { get; set; }
        public IList EducationItemsSource
        {
            get => _educationItemsSource;
            set => SetProperty(ref _educationItemsSource, value);
        }
        public Education SelectedEducation
        {
            get => _selectedEducation;
            set
            {
                // Both steps run only when SetProperty reports a change. The profile is updated
                // before validation, so clearing the selection also clears the stored id and name.
                if (SetProperty(ref _selectedEducation, value))
                {
                    ApplyEducationLevelOnUserProfile();
                    ValidateSelectedEducation();
                }
            }
        }
        public bool HasEducationError
        {
            get => _hasEducationError;
            set => SetProperty(ref _hasEducationError, value);
        }

        public void ValidateSelectedEducation()
        {
            ExecuteMethod(nameof(ValidateSelectedEducation), () =>
            {
                // Only a null selection or an id that is exactly string.Empty counts as missing;
                // an id that is null or whitespace passes this check.
                if (SelectedEducation == null || SelectedEducation.education_id == string.Empty)
                {
                    HasEducationError = true;
                    return;
                }

                HasEducationError = false;
            });
        }

        public Task InitializeAsync()
        {
            return ExecuteFunction(nameof(InitializeAsync), async () =>
            {
                if (HasInitialized)
                {
                    return;
                }

                // Levels are sorted by priority before binding, so the displayed order follows
                // that field rather than the order of the fetch result.
                var educationItems = (await API.Application.FetchEducationLevelsAsync(true)).OrderBy(t => t.priority).ToList();
                EducationItemsSource = educationItems;

                if (UserProfile?.education_id != null)
                {
                    // The match compares strings against Guid.ToString(), which is lowercase with
                    // hyphens, so an id stored in another form finds no entry. Assigning through
                    // the setter also runs the write-back and validation.
                    SelectedEducation = educationItems.FirstOrDefault(t => t.education_id == UserProfile.education_id.ToString());
                }

                // Set only after the fetch succeeds, so a failed load leaves the flag false and a
                // later call tries again.
                HasInitialized = true;
            });
        }

        private void ApplyEducationLevelOnUserProfile()
        {
            ExecuteMethod(nameof(ApplyEducationLevelOnUserProfile), () =>
            {
                if (UserProfile != null)
                {
                    if (SelectedEducation != null)
                    {
                        // Guid.Parse throws FormatException when the id is not in GUID form.
                        UserProfile.education_id = Guid.Parse(SelectedEducation.education_id);
                        UserProfile.education_name = SelectedEducation.education_name;
                    }
                    else
                    {
                        UserProfile.education_id = null;
                        UserProfile.education_name = null;
                    }
                }
            });
        }

        public bool ValidateForm()
        {
            return ExecuteFunction(nameof(ValidateForm), () =>
            {
                ValidateSelectedEducation();
                if (HasEducationError)
                {
                    // The alert texts come from the base view model; returning false is what keeps
                    // the shell's NavigateNextAsync on this step.
                    API.Dialogs.Alert(Text_Form_Error_Body, Text_Form_Error_Title);
                    return false;
                }

                return true;
            });
        }

        public void OnFragmentAppear()
        {
            ExecuteMethod(nameof(OnFragmentAppear), () =>
            {
                OnAppear();
                API.SegmentAnalytics.ScreenView("Profile: Education");
            });
        }
    }
}
