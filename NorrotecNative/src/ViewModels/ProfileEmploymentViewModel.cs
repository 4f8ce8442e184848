/*
 * Backs the employment step of the profile form. It fetches the employment options once,
 * preselects the saved status, copies each new selection into the profile shared with the shell,
 * and reports through ValidateForm whether the shell may advance. The shell's NewUserProfile is
 * captured in the constructor, so selections edit that object directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Employment = Norrotec.Native.Models.UI.Employment;

namespace Norrotec.Native.ViewModels
{
    public class ProfileEmploymentViewModel : BaseViewModel, IProfileContentViewModel
    {
        private List<Employment> _employmentStatusList;
        private Employment _selectedEmploymentStatus;
        private bool _hasEmploymentError;

        public ProfileEmploymentViewModel(INavigation navigation, ProfileFormShellViewModel shellViewModel) : base(nameof(ProfileEmploymentViewModel), navigation, "Profile Employment")
        {
            UserProfile = shellViewModel.NewUserProfile;
        }

        public string Title => API.Localize(I18NToken.Profile_Employment_Title, "What is your employment status?");
        public string PickerLabel => API.Localize(I18NToken.Profile_Employment_Picker_Label, "Pick your current status:");

        public bool HasInitialized { get; private set; }

        public UserProfile UserProfile { get; set; }
        public List<Employment> EmploymentStatusList
        {
            get => _employmentStatusList;
            set => SetProperty(ref _employmentStatusList, value);
        }
        public Employment SelectedEmploymentStatus
        {
            get => _selectedEmploymentStatus;
            set
            {
                // Only an actual change copies the selection into UserProfile and then revalidates
                // it; ApplyEducationLevelOnUserProfile here writes the employment fields.
                if (SetProperty(ref _selectedEmploymentStatus, value))
                {
                    ApplyEducationLevelOnUserProfile();
                    ValidateEmploymentSelection();
                }
            }
        }
        public bool HasEmploymentError
        {
            get => _hasEmploymentError;
            set => SetProperty(ref _hasEmploymentError, value);
        }

        public void ValidateEmploymentSelection()
        {
            ExecuteMethod(nameof(ValidateEmploymentSelection), () =>
            {
                // A null selection or an id equal to string.Empty raises the error; ids that are
                // null or whitespace are not caught by this check.
                if (SelectedEmploymentStatus == null || SelectedEmploymentStatus.employment_id == string.Empty)
                {
                    HasEmploymentError = true;
                    return;
                }

                HasEmploymentError = false;
            });
        }

        public Task InitializeAsync()
        {
            return ExecuteMethodAsync(nameof(InitializeAsync), async () =>
            {
                // Repeat calls, such as the shell starting fragments again on each OnAppear,
                // return without fetching again.
                if (HasInitialized)
                {
                    return;
                }

                var employments = await API.Application.FetchEmploymentsAsync(true);
                // Options are bound in ascending priority order.
                EmploymentStatusList = employments.OrderBy(e => e.priority).ToList();

                if (UserProfile?.employment_id != null)
                {
                    // Ids are matched as strings against Guid.ToString(), which is lowercase with
                    // hyphens; when nothing matches, null is assigned.
                    SelectedEmploymentStatus = employments.FirstOrDefault(t => t.employment_id == UserProfile.employment_id.ToString());
                }

                // Reached only after a successful fetch, so a failure leaves the flag false and
                // the next call retries.
                HasInitialized = true;
            });
        }

        private void ApplyEducationLevelOnUserProfile()
        {
            ExecuteMethod(nameof(ApplyEducationLevelOnUserProfile), () =>
            {
                if (UserProfile != null)
                {
                    if (SelectedEmploymentStatus != null)
                    {
                        // Guid.Parse accepts only a GUID-formatted id and throws FormatException
                        // otherwise. Clearing the selection nulls both fields, so no stale name
                        // stays behind.
                        UserProfile.employment_id = Guid.Parse(SelectedEmploymentStatus.employment_id);
                        UserProfile.employment_name = SelectedEmploymentStatus.employment_name;
                    }
                    else
                    {
                        UserProfile.employment_id = null;
                        UserProfile.employment_name = null;
                    }
                }
            });
        }

        public bool ValidateForm()
        {
            return ExecuteFunction(nameof(ValidateForm), () =>
            {
                ValidateEmploymentSelection();
                // Returning false after the alert is what stops the shell's NavigateNextAsync from
                // moving past this step.
                if (HasEmploymentError)
                {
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
                // The shell calls this each time the carousel lands on this fragment, so the
                // screen view is logged on every visit.
                OnAppear();
                API.SegmentAnalytics.ScreenView("Profile: Employment");
            });
        }
    }
}
