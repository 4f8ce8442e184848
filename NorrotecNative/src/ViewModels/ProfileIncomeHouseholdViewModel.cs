/*
 * Backs the profile step where the user picks a relationship status, a combined household income
 * level and a household size, and writes each choice onto the UserProfile taken from the profile
 * form shell. InitializeAsync loads the three option lists once, sorts them by priority and
 * preselects the entries whose ids match values already on the profile. When a change notification
 * names one of the Selected properties, the OnPropertyChanged override validates that choice and
 * then copies its id and name onto the profile, or clears them. ValidateForm reruns all three
 * checks and shows one alert if any choice is missing.
 */
using Norrotec.Native.Extensions;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Profile;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ProfileIncomeHouseholdViewModel : BaseViewModel, IProfileContentViewModel
    {
        /// <summary>
        /// Option lists for the three pickers; each stays null until InitializeAsync assigns it.
        /// </summary>
        IList _relationshipItemsSource = null;
        IList _incomeItemsSource = null;
        IList _householdSizeItemsSource = null;
        /// <summary>
        /// Null means nothing is chosen; the placeholder entry with an empty id is also treated as
        /// no choice by validation and by the profile writes.
        /// </summary>
        Relationship _selectedRelationship = null;
        Household _selectedHouseholdSize;
        /// <summary>
        /// Error flags start false, so no error text shows before a selection change or
        /// ValidateForm sets them.
        /// </summary>
        bool _hasHouseholdError = false;
        IncomeLevel _selectedIncomeLevel = null;
        bool _hasRelationshipError = false;
        bool _hasIncomeError = false;
        BindingBase _relationshipDisplayBinding;
        BindingBase _incomeDisplayBinding;

        /// <summary>
        /// Reads the shell's NewUserProfile once here; the Apply methods write selections onto this
        /// object.
        /// </summary>
        public ProfileIncomeHouseholdViewModel(INavigation navigation, ProfileFormShellViewModel shellViewModel) : base("ProfileIncomeHouseholdViewModel", navigation, "Profile Income")
        {
            UserProfile = shellViewModel.NewUserProfile;
        }

        public string Text_Title
        {
            get => API.Localize(I18NToken.Profile_Income_Title, "Income & Household");
        }

        public string Text_Relationship_Status_SubTitle
        {
            get => API.Localize(I18NToken.Profile_Relationship_SubTitle, "Relationship Status");
        }

        public string Text_Relationship_Error
        {
            get => API.Localize(I18NToken.Profile_Relationship_Error, "Relationship cannot be empty.");
        }

        public string Text_Household_Income_SubTitle
        {
            get => API.Localize(I18NToken.Profile_Income_Income_SubTitle, "Combined Household Income");
        }

        public string Text_Household_Size_SubTitle
        {
            get => API.Localize(I18NToken.Profile_Income_Household_Size_SubTitle, "Household Size");
        }

        public string Text_Income_Error
        {
            get => API.Localize(I18NToken.Profile_Income_Error, "Income cannot be empty.");
        }

        public string Text_Select_Relationship
        {
            get => API.Localize(I18NToken.Profile_Income_Select_Relationship, "- Select Relationship -");
        }

        public string Text_Select_Income
        {
            get => API.Localize(I18NToken.Profile_Income_Select_Income, "- Select Income -");
        }

        /// <summary>
        /// Guards InitializeAsync so the lists are fetched and preselected only once per instance.
        /// </summary>
        public bool HasInitialized { get; private set; }

        /// <summary>
        /// May be null; the preselection steps and every Apply method skip their work then, but
        /// validation still runs.
        /// </summary>
        public SDK.Models.UserProfile UserProfile { get; set; }

        public IList RelationshipItemsSource
        {
            get => _relationshipItemsSource;
            set => SetProperty(ref _relationshipItemsSource, value);
        }

        public IList IncomeItemsSource
        {
            get => _incomeItemsSource;
            set => SetProperty(ref _incomeItemsSource, value);
        }

        public IList HouseholdSizeItemsSource
        {
            get => _householdSizeItemsSource;
            set => SetProperty(ref _householdSizeItemsSource, value);
        }

        /// <summary>
        /// A change notification for this property runs ValidateRelationshipSelection and then
        /// ApplyRelationshipOnUserProfile through OnPropertyChanged.
        /// </summary>
        public Relationship SelectedRelationship
        {
            get => _selectedRelationship;
            set => SetProperty(ref _selectedRelationship, value);
        }

        public Household SelectedHouseholdSize
        {
            get => _selectedHouseholdSize;
            set { SetProperty(ref _selectedHouseholdSize, value); }
        }

        public bool HasHouseholdError
        {
            get => _hasHouseholdError;
            set => SetProperty(ref _hasHouseholdError, value);
        }

        public IncomeLevel SelectedIncomeLevel
        {
            get => _selectedIncomeLevel;
            set { SetProperty(ref _selectedIncomeLevel, value); }
        }

        /// <summary>
        /// Written only by ValidateRelationshipSelection; ValidateForm reads it right after
        /// recomputing it.
        /// </summary>
        protected bool IsRelationshipSelected { get; set; }

        protected bool IsIncomeLevelSelected { get; set; }

        public bool HasRelationshipError
        {
            get => _hasRelationshipError;
            set => SetProperty(ref _hasRelationshipError, value);
        }

        public bool HasIncomeError
        {
            get => _hasIncomeError;
            set => SetProperty(ref _hasIncomeError, value);
        }

        public BindingBase RelationshipDisplayBinding
        {
            get => _relationshipDisplayBinding;
            set => SetProperty(ref _relationshipDisplayBinding, value);
        }

        public BindingBase IncomeDisplayBinding
        {
            get => _incomeDisplayBinding;
            set => SetProperty(ref _incomeDisplayBinding, value);
        }

        /// <summary>
        /// The base notification is raised first, then validation runs before the profile write, so
        /// the error flag updates even when UserProfile is null. Other property names only get the
        /// base notification.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                switch (propertyName)
                {
                    case nameof(SelectedRelationship):
                        ValidateRelationshipSelection();
                        ApplyRelationshipOnUserProfile();
                        break;
                    case nameof(SelectedIncomeLevel):
                        ValidateIncomeSelection();
                        ApplyIncomeLevelOnUserProfile();
                        break;
                    case nameof(SelectedHouseholdSize):
                        ValidateHouseholdSelection();
                        ApplyHouseholdSizeOnUserProfile();
                        break;
                }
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
                // The list is sorted by priority first, and the placeholder is inserted afterwards
                // at index 0, so it stays at the top whatever the priorities are.
                var relationshipItemsSource = await API.Application.FetchRelationshipsAsync(true);
                relationshipItemsSource = relationshipItemsSource.OrderBy(r => r.priority).ToList();
                // The placeholder's empty id never matches a profile id, and choosing it makes
                // validation report an error and clears the profile fields.
                var doNotDisplayRelationship = new Relationship
                {
                    relationship_name = Text_Select_Relationship,
                    relationship_id = string.Empty
                };
                relationshipItemsSource.Insert(0, doNotDisplayRelationship);

                RelationshipItemsSource = relationshipItemsSource;
                // Tells the picker to show each item's relationship_name as its text.
                RelationshipDisplayBinding = new Binding("relationship_name");
                if (UserProfile != null)
                {
                    if (UserProfile.relationship_id.HasValue)
                    {
                        // Profile ids are Guid values and list ids are strings, so the match
                        // compares against the Guid's ToString form (lowercase, hyphenated, for
                        // example "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx"). A list id in another
                        // case or format will not match, and the selection then stays null.
                        // Setting the property here also triggers validation and the profile
                        // write.
                        this.SelectedRelationship = relationshipItemsSource.FirstOrDefault(t => t.relationship_id == UserProfile.relationship_id.ToString());
                    }
                }

                // Same pattern as the relationship list: sort by priority, then put the income
                // placeholder first.
                var incomeItemsSource = await API.Application.FetchIncomeLevelsAsync(true);
                incomeItemsSource = incomeItemsSource.OrderBy(i => i.priority).ToList();
                var doNotDisplayIncomeLevel = new IncomeLevel
                {
                    income_level_name = Text_Select_Income,
                    income_level_id = string.Empty
                };
                incomeItemsSource.Insert(0, doNotDisplayIncomeLevel);

                IncomeItemsSource = incomeItemsSource;
                IncomeDisplayBinding = new Binding("income_level_name");
                if (UserProfile != null)
                {
                    if (UserProfile.income_level_id.HasValue)
                    {
                        this.SelectedIncomeLevel = incomeItemsSource.FirstOrDefault(t => t.income_level_id == UserProfile.income_level_id.ToString());
                    }
                }

                // The household list gets no placeholder, so null is its only empty state. That is
                // why ValidateHouseholdSelection checks only for null.
                var householdItemsSource = await API.Application.FetchHouseholdsAsync(true);
                householdItemsSource = householdItemsSource.OrderBy(h => h.priority).ToList();
                HouseholdSizeItemsSource = householdItemsSource.OrderBy(h => h.priority).ToList();
                if (UserProfile != null)
                {
                    if (UserProfile.household_id.HasValue)
                    {
                        // When no profile value exists, nothing is assigned, no validation fires,
                        // and the household error stays hidden until the user chooses or
                        // ValidateForm runs.
                        this.SelectedHouseholdSize = householdItemsSource.FirstOrDefault(t => t.household_id == UserProfile.household_id.ToString());
                    }
                }

                // Set only after all three loads finish; if an earlier step throws, the flag stays
                // false and a later call starts over.
                HasInitialized = true;
            });
        }

        /// <summary>
        /// A real selection stores its string id parsed into a Guid along with its display name. A
        /// null selection or the placeholder clears both fields, so the profile never keeps the id
        /// of an earlier choice.
        /// </summary>
        void ApplyRelationshipOnUserProfile()
        {
            ExecuteMethod(nameof(ApplyRelationshipOnUserProfile), () =>
            {
                if (UserProfile != null)
                {
                    if (SelectedRelationship != null && !string.IsNullOrWhiteSpace(SelectedRelationship.relationship_id))
                    {
                        UserProfile.relationship_id = Guid.Parse(SelectedRelationship.relationship_id);
                        UserProfile.relationship_name = SelectedRelationship.relationship_name;
                    }
                    else
                    {
                        UserProfile.relationship_id = null;
                        UserProfile.relationship_name = null;
                    }
                }
            });
        }

        /// <summary>
        /// Same rule as the relationship write, applied to the household id and name.
        /// </summary>
        void ApplyHouseholdSizeOnUserProfile()
        {
            ExecuteMethod(nameof(ApplyHouseholdSizeOnUserProfile), () =>
            {
                if (UserProfile != null)
                {
                    if (SelectedHouseholdSize != null && !string.IsNullOrWhiteSpace(SelectedHouseholdSize.household_id))
                    {
                        UserProfile.household_id = Guid.Parse(SelectedHouseholdSize.household_id);
                        UserProfile.household_name = SelectedHouseholdSize.household_name;
                    }
                    else
                    {
                        UserProfile.household_id = null;
                        UserProfile.household_name = null;
                    }
                }
            });
        }

        /// <summary>
        /// Same rule as the relationship write, applied to the income level id and name.
        /// </summary>
        void ApplyIncomeLevelOnUserProfile()
        {
            ExecuteMethod(nameof(ApplyIncomeLevelOnUserProfile), () =>
            {
                if (UserProfile != null)
                {
                    if (SelectedIncomeLevel != null && !string.IsNullOrWhiteSpace(SelectedIncomeLevel.income_level_id))
                    {
                        UserProfile.income_level_id = Guid.Parse(SelectedIncomeLevel.income_level_id);
                        UserProfile.income_level_name = SelectedIncomeLevel.income_level_name;
                    }
                    else
                    {
                        UserProfile.income_level_id = null;
                        UserProfile.income_level_name = null;
                    }
                }
            });
        }

        /// <summary>
        /// Sets both the protected flag that ValidateForm reads and the bindable error flag. A null
        /// selection, or an id that is empty or only whitespace (the placeholder), counts as an
        /// error.
        /// </summary>
        public void ValidateRelationshipSelection()
        {
            ExecuteMethod(nameof(ValidateRelationshipSelection), () =>
            {
                if (SelectedRelationship != null
                    && !string.IsNullOrWhiteSpace(SelectedRelationship.relationship_id))
                {
                    IsRelationshipSelected = true;
                    HasRelationshipError = false;
                }
                else
                {
                    IsRelationshipSelected = false;
                    HasRelationshipError = true;
                }
            });
        }

        /// <summary>
        /// Mirrors the relationship check for income, so the income placeholder also fails.
        /// </summary>
        public void ValidateIncomeSelection()
        {
            ExecuteMethod(nameof(ValidateIncomeSelection), () =>
            {
                if (SelectedIncomeLevel != null
                    && !string.IsNullOrWhiteSpace(SelectedIncomeLevel.income_level_id))
                {
                    IsIncomeLevelSelected = true;
                    HasIncomeError = false;
                }
                else
                {
                    IsIncomeLevelSelected = false;
                    HasIncomeError = true;
                }
            });
        }

        /// <summary>
        /// Only null fails here; any entry from the list passes, whatever its id.
        /// </summary>
        public void ValidateHouseholdSelection()
        {
            ExecuteMethod(nameof(ValidateHouseholdSelection), () =>
            {
                if (SelectedHouseholdSize != null)
                {
                    HasHouseholdError = false;
                }
                else
                {
                    HasHouseholdError = true;
                }
            });
        }

        /// <summary>
        /// All three validators run before the decision, so every error flag is refreshed and shown
        /// even when the first check already fails. Household is tested directly on
        /// SelectedHouseholdSize because it has no selected flag.
        /// </summary>
        public bool ValidateForm()
        {
            return ExecuteFunction(nameof(ValidateForm), () =>
            {
                ValidateRelationshipSelection();
                ValidateIncomeSelection();
                ValidateHouseholdSelection();

                if (!IsRelationshipSelected
                    || !IsIncomeLevelSelected
                    || SelectedHouseholdSize == null)
                {
                    // A single alert covers any mix of missing fields; the per-field error flags
                    // show which ones are missing.
                    API.Dialogs.Alert(Text_Form_Error_Body, Text_Form_Error_Title);
                    return false;
                }
                else
                {
                    return true;
                }
            });
        }

        /// <summary>
        /// Called when this step is shown inside the shell; it runs the base appear work and then
        /// records the "Profile: Income" screen view.
        /// </summary>
        public void OnFragmentAppear()
        {
            ExecuteMethod(nameof(OnFragmentAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Profile: Income");
            });
        }
    }
}
