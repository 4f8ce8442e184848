/*
 * Backs the ethnicity step of the profile form. The options are fetched once and sorted by
 * priority, and the saved ethnicity is preselected. Each change of selection is validated and then
 * copied into the NewUserProfile object the shell handed over in the constructor. ValidateForm
 * repeats the check and shows an alert, and its result decides whether the shell's
 * NavigateNextAsync may move on.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Ethnicity = Norrotec.Native.Models.UI.Ethnicity;

namespace Norrotec.Native.ViewModels
{
    public class ProfileEthnicityViewModel : BaseViewModel, IProfileContentViewModel
    {
        private IList _ethnicityItemsSource;
        private Ethnicity _selectedEthnicity;
        private bool _hasEthnicityError;

        public ProfileEthnicityViewModel(INavigation navigation, ProfileFormShellViewModel shellViewModel) : base(nameof(ProfileEthnicityViewModel), navigation, "Profile Ethnicity")
        {
            UserProfile = shellViewModel.NewUserProfile;
        }

        public string Text_Title => API.Localize(I18NToken.Profile_Ethnicity_Title, "What is your ethnicity?");
        public string Text_Directions => API.Localize(I18NToken.Profile_Ethnicity_Directions, "Pick one that applies best:");

        public bool HasInitialized { get; private set; }

        public UserProfile NewUserProfile { get; set; }
        public UserProfile UserProfile { get; set; }
        public IList EthnicityItemsSource
        {
            get => _ethnicityItemsSource;
            set => SetProperty(ref _ethnicityItemsSource, value);
        }
        public Ethnicity SelectedEthnicity
        {
            get => _selectedEthnicity;
            set
            {
                // Validation runs before the write to the profile here, and both run only when the
                // stored value changed.
                if (SetProperty(ref _selectedEthnicity, value))
                {
                    ValidateEthnicitySelection();
                    ApplyEthnicityOnUserProfile();
                }
            }
        }
        public bool HasEthnicityError
        {
            get => _hasEthnicityError;
            set => SetProperty(ref _hasEthnicityError, value);
        }

        public void ValidateEthnicitySelection()
        {
            ExecuteMethod(nameof(ValidateEthnicitySelection), () =>
            {
                // IsNullOrWhiteSpace rejects a null, empty or blank id, so an option without a
                // usable id counts as no selection.
                if (SelectedEthnicity == null || string.IsNullOrWhiteSpace(SelectedEthnicity.ethnicity_id))
                {
                    HasEthnicityError = true;
                    return;
                }

                HasEthnicityError = false;
            });
        }

        public Task InitializeAsync()
        {
            return ExecuteMethodAsync(nameof(InitializeAsync), async () =>
            {
                // Guards against fetching again when the shell calls InitializeAsync on each
                // OnAppear.
                if (HasInitialized)
                {
                    return;
                }

                // Sorting by priority fixes the display order regardless of the order the fetch
                // returns.
                var ethnicities = (await API.Application.FetchEthnicitiesAsync(true)).OrderBy(t => t.priority).ToList();
                EthnicityItemsSource = ethnicities;

                if (UserProfile?.ethnicity_id != null)
                {
                    // The comparison is against Guid.ToString(), which is lowercase with hyphens.
                    // Assigning through the setter also validates and writes the same values back
                    // to the profile.
                    SelectedEthnicity = ethnicities.FirstOrDefault(t => t.ethnicity_id == UserProfile.ethnicity_id.ToString());
                }

                // Reached only after a successful fetch, so after a failure a later call can try
                // again.
                HasInitialized = true;
            });
        }

        private void ApplyEthnicityOnUserProfile()
        {
            ExecuteMethod(nameof(ApplyEthnicityOnUserProfile), () =>
            {
                if (UserProfile != null)
                {
                    if (SelectedEthnicity != null)
                    {
                        // Guid.Parse throws FormatException for an id that is not in GUID form.
                        UserProfile.ethnicity_id = Guid.Parse(SelectedEthnicity.ethnicity_id);
                        UserProfile.ethnicity_name = SelectedEthnicity.ethnicity_name;
                    }
                    else
                    {
                        // Id and name are cleared together so the two fields stay paired.
                        UserProfile.ethnicity_id = null;
                        UserProfile.ethnicity_name = null;
                    }
                }
            });
        }

        public bool ValidateForm()
        {
            return ExecuteFunction(nameof(ValidateForm), () =>
            {
                ValidateEthnicitySelection();
                if (HasEthnicityError)
                {
                    // The alert texts come from the base view model; returning false keeps the
                    // shell on this step.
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
                API.SegmentAnalytics.ScreenView("Profile: Ethnicity");
            });
        }
    }
}
