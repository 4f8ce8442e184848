/*
 * Builds the data for the profile overview screen. On first appearance it refreshes the current
 * user, works out whether profile editing is locked and until when, and turns the profile into
 * five lists of InfoCardItem rows. Each list starts with a title row followed by labeled fields,
 * and the five lists are also gathered into InfoCards. The load in OnAppear runs only while
 * _hasLoadedFragments is false, and ToggleAllowDataRefresh clears that flag so the next appearance
 * rebuilds everything. NavigateBackCommand trims the navigation stack before popping, and
 * EditProfileCommand pushes the profile form page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Profile;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ProfileOverviewViewModel : BaseViewModel
    {
        #region Properties: Private
        /// <summary>
        /// Guards the load in OnAppear. It is set true only after all card lists are built and the
        /// visual has been told to show them, so a load that stops early leaves it false and the
        /// next appearance tries again.
        /// </summary>
        bool _hasLoadedFragments = false;
        UserProfile _userProfile;
        string _lockCardFirstLabel;
        string _lockCardThirdLabel;
        bool _isProfileLocked;
        List<InfoCardItem> _basicInfoCardItems;
        List<InfoCardItem> _residentialInfoCardItems;
        List<InfoCardItem> _educationEmploymentCardItems;
        List<InfoCardItem> _householdIncomeCardItems;
        List<InfoCardItem> _parentingCardItems;
        /// <summary>
        /// Holds the same five list instances as the section properties, in display order: basic,
        /// residential, education and employment, household income, then parenting.
        /// </summary>
        List<List<InfoCardItem>> _infoCards;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the visual so OnAppear can call ShowProfileComponentAsync once the card data is in
        /// place.
        /// </summary>
        public ProfileOverviewViewModel(INavigation navigation, IProfileOverviewVisual visual) : base(nameof(ProfileOverviewViewModel), navigation, "Profile Overview") => Visual = visual;
        #endregion

        #region Localization
        public string Title_Text => API.Localize(I18NToken.Profile_Overview_Title, "Profile");
        public string Subtitle_Text => API.Localize(I18NToken.Profile_Overview_Subtitle, "Keep your profile up-to-date to receive questions that are relevant to you.");

        public string LockCardFirstLabelUnlocked_Text => API.Localize(I18NToken.Profile_Overview_LockCard_Unlocked_Label, "Need to make changes?");
        public string LockCardButtonUnlocked_Text => API.Localize(I18NToken.Profile_Overview_LockCard_Unlocked_Button, "Edit Profile");

        public string LockCardFirstLableLocked_Text => API.Localize(I18NToken.Profile_Overview_LockCard_Locked_FirstLabel, "Need to make changes?");
        public string LockCardSecondLabelLocked_Text => API.Localize(I18NToken.Profile_Overview_LockCard_Locked_SecondLabel, "You can edit again on ");

        public string BasicInfo_Title_Text => API.Localize(I18NToken.Profile_Overview_Basic_Info_Title, "Basic Info");
        public string BasicInfo_GenderTitle_Text => API.Localize(I18NToken.Profile_Overview_Basic_Info_Gender_Label, "Gender:");
        public string BasicInfo_BirthDateTitle_Text => API.Localize(I18NToken.Profile_Overview_Basic_Info_Birthdate_Label, "Birthdate:");
        public string BasicInfo_EthnicityTitle_Text => API.Localize(I18NToken.Profile_Overview_Basic_Info_Ethnicity_Label, "Ethnicity:");
        public string BasicInfo_StateTitle_Text => API.Localize(I18NToken.Profile_Overview_Basic_Info_State_Label, "State:");

        public string ResidentialInfo_Title_Text => API.Localize(I18NToken.Profile_Overview_Residential_Info_Title, "Residential Info");
        public string ResidentialInfo_Address_Text => API.Localize(I18NToken.Profile_Overview_Residential_Info_Address_Label, "Address:");
        public string ResidentialInfo_City_Text => API.Localize(I18NToken.Profile_Overview_Residential_Info_City_Label, "City:");
        public string ResidentialInfo_State_Text => API.Localize(I18NToken.Profile_Overview_Residential_Info_State_Label, "State:");
        public string ResidentialInfo_ZipCode_Text => API.Localize(I18NToken.Profile_Overview_Residential_Info_ZipCode_Label, "Zip code:");
        public string ResidentialInfo_Country_Text => API.Localize(I18NToken.Profile_Overview_Residential_Info_Country_Label, "Country:");

        public string EducationEmployment_Title_Text => API.Localize(I18NToken.Profile_Overview_EducationEmployment_Title, "Education & Employment");
        public string EducationEmployment_EducationLevel_Text => API.Localize(I18NToken.Profile_Overview_EducationEmployment_Level_Label, "Education level:");
        public string EducationEmployment_EmploymentStatus_Text => API.Localize(I18NToken.Profile_Overview_EducationEmployment_Status_Label, "Employment status:");
        public string EducationEmployment_Industry_Text => API.Localize(I18NToken.Profile_Overview_EducationEmployment_Industry_Label, "Industry:");
        public string EducationEmployment_Occupation_Text => API.Localize(I18NToken.Profile_Overview_EducationEmployment_Occupation_Label, "Occupation:");

        public string IncomeHousehold_Title_Text => API.Localize(I18NToken.Profile_Overview_IncomeHousehold_Title, "Income & Household");
        public string IncomeHousehold_CombinedIncome_Text => API.Localize(I18NToken.Prifile_Overview_IncomeHousehold_CombinedIncome_Label, "Combined household income:");
        public string IncomeHousehold_RelationshipStatus_Text => API.Localize(I18NToken.Prifile_Overview_IncomeHousehold_RelationshipStatus_Label, "Relationship status:");
        public string IncomeHousehold_SizeOfHousehold_Text => API.Localize(I18NToken.Prifile_Overview_IncomeHousehold_SizeOfHousehold_Label, "Size of household:");

        public string Parenting_Title_Text => API.Localize(I18NToken.Prifile_Overview_Parenting_Title, "Parenting & Children");
        public string Parenting_Status_Text => API.Localize(I18NToken.Prifile_Overview_Parenting_Status_Label, "Parenting status:");
        public string Parenting_Child_Text => API.Localize(I18NToken.Profile_Overview_Parenting_Child_Label, "Child ");
        public string Parenting_BornIn_Text => API.Localize(I18NToken.Profile_Overview_Parenting_Born_In_Label, "Born in ");

        //format items
        public string BasicInfo_State_Separator => API.Localize(I18NToken.Profile_Overview_State_Separator, " - ");
        /// <summary>
        /// Both placeholders refer to the same argument, so one DateTime yields the long date
        /// followed by the short time. The argument is unlockAt converted to local time.
        /// </summary>
        public string Unlock_At_Date_Format => API.Localize(I18NToken.Profile_Overview_Unlock_At_Date_Format, "{0:MMMM d, yyyy} at {0:t}");

        #endregion

        #region Variables: Public
        /// <summary>
        /// Assigned from the refreshed current user's profile during OnAppear, and every card row
        /// below reads from it.
        /// </summary>
        public UserProfile UserProfile
        {
            get => _userProfile;
            set => SetProperty(ref _userProfile, value);
        }

        /// <summary>
        /// Set only in OnAppear. It takes one of two localized texts depending on IsProfileLocked.
        /// </summary>
        public string LockCardFirstLabel
        {
            get => _lockCardFirstLabel;
            set => SetProperty(ref _lockCardFirstLabel, value);
        }

        /// <summary>
        /// Set only when the profile is locked, so after an unlocked load it keeps its previous
        /// value.
        /// </summary>
        public string LockCardThirdLabel
        {
            get => _lockCardThirdLabel;
            set => SetProperty(ref _lockCardThirdLabel, value);
        }

        /// <summary>
        /// True when there is no lock date, or when the lock date is later than the current UTC
        /// time.
        /// </summary>
        public bool IsProfileLocked
        {
            get => _isProfileLocked;
            set => SetProperty(ref _isProfileLocked, value);
        }

        public List<InfoCardItem> BasicInfoCardItems
        {
            get => _basicInfoCardItems;
            set => SetProperty(ref _basicInfoCardItems, value);
        }

        public List<InfoCardItem> ResidentialInfoCardItems
        {
            get => _residentialInfoCardItems;
            set => SetProperty(ref _residentialInfoCardItems, value);
        }

        public List<InfoCardItem> EducationEmploymentCardItems
        {
            get => _educationEmploymentCardItems;
            set => SetProperty(ref _educationEmploymentCardItems, value);
        }

        public List<InfoCardItem> HouseholdIncomeCardItems
        {
            get => _householdIncomeCardItems;
            set => SetProperty(ref _householdIncomeCardItems, value);
        }

        public List<InfoCardItem> ParentingCardItems
        {
            get => _parentingCardItems;
            set => SetProperty(ref _parentingCardItems, value);
        }

        /// <summary>
        /// Setting this raises a property change for the whole collection. Rows appended to a
        /// section list after that list was assigned become visible through this assignment.
        /// </summary>
        public List<List<InfoCardItem>> InfoCards
        {
            get => _infoCards;
            set => SetProperty(ref _infoCards, value);
        }

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public IProfileOverviewVisual Visual { get; private set; }

        #endregion

        #region Commands        

        Command _navigateBackCommand;

        /// <summary>
        /// The command is created on first access and reused afterwards. Its action awaits
        /// NavigateBackAsync.
        /// </summary>
        public Command NavigateBackCommand => _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBackAsync()));
        public Task NavigateBackAsync() => ExecuteMethodAsync(nameof(NavigateBackAsync), () =>
        {
            // With one page or fewer on the stack, nothing is removed or popped.
            if (Navigation.NavigationStack.Count > 1)
            {
                // Walks from the page just below the top down to index 2, so the two bottom pages
                // and the top page remain. For example, with five pages, indices 3 and then 2 are
                // removed, leaving the pages at indices 0 and 1 plus the top one. PopAsync then
                // removes the top page, leaving two. With three pages the loop does not run at
                // all.
                for (var i = Navigation.NavigationStack.Count - 2; i > 1; i--)
                {
                    // Try to remove child profile pages if there are any
                    try
                    {
                        Navigation.RemovePage(Navigation.NavigationStack[i]);
                    }
                    catch (Exception ex)
                    {
                        // A failed removal is logged and the loop moves on to the next lower
                        // index, so the pop below still happens.
                        LogError(ex, nameof(NavigateBackAsync));
                    }
                }

                return Navigation.PopAsync();
            }

            // Returns a completed task so the caller has something to await even when nothing is
            // popped.
            return Task.FromResult(false);
        });

        Command _editProfileCommand;

        public Command EditProfileCommand => _editProfileCommand ?? (_editProfileCommand = new Command(async () => await EditProfileAsync()));
        public Task EditProfileAsync() => ExecuteMethodAsync(nameof(EditProfileAsync), async () =>
        {
            // A new form page is built on every call, so each edit starts from a fresh page.
            var page = new ProfileFormShellPage();
            await Navigation.PushAsync(page);
        });
        #endregion

        #region Methods: Public

        /// <summary>
        /// OnAppear returns void, so the task from ExecuteMethodAsync is discarded. The method
        /// returns before the refresh and card building finish.
        /// </summary>
        public override void OnAppear() => ExecuteMethodAsync(nameof(OnAppear), async () =>
        {
            base.OnAppear(); //always call excute before everything else
            API.SegmentAnalytics.ScreenView("Profile: Overview");

            if (_hasLoadedFragments == false)
            {
                // Refreshes the current user first, so the lock date and profile read below
                // reflect the server's latest data.
                await API.Application.RefreshUserAsync();

                // The result is null when the user has no profile or the profile has no lock date.
                DateTime? lockDate = API.Application.CurrentUser.profile?.locked_until_utc;

                // Used as the unlock time only when there is no lock date: the current local time
                // plus AppAssumptions.DEFAULT_NUM_DAYS_EDIT_PROFILE days.
                DateTime unlockAt = DateTime.Now.AddDays(AppAssumptions.DEFAULT_NUM_DAYS_EDIT_PROFILE);
                if (lockDate == null)
                {
                    IsProfileLocked = true;
                }
                else
                {
                    unlockAt = lockDate.GetValueOrDefault();
                    // The profile counts as locked only while the stored lock time is still later
                    // than the current UTC time.
                    IsProfileLocked = (unlockAt > DateTime.UtcNow);
                }

                if (IsProfileLocked)
                {
                    LockCardFirstLabel = LockCardFirstLabelUnlocked_Text;
                    // Fills the unlock date format with unlockAt in local time to produce the
                    // date-and-time text for the third label.
                    LockCardThirdLabel = String.Format(Unlock_At_Date_Format, unlockAt.ToLocalTime());
                }
                else
                {
                    LockCardFirstLabel = LockCardFirstLableLocked_Text;
                }

                // Every row below dereferences this value.
                UserProfile = API.Application.CurrentUser.profile;

                // Map the state from the DB into a combined string.
                var stateProvince = string.Empty;
                // The database handle is disposed when the using block ends, so the state lookup
                // must finish inside it.
                using (var db = API.GetDatabase())
                {
                    // The numeric state id is passed as a string. A missing match leaves
                    // stateProvince empty.
                    var possibleState = db.GetStateProvinceByStateId(UserProfile.state_id.ToString());
                    if (possibleState != null)
                        stateProvince = possibleState.state_long;
                }

                var state = UserProfile.state_short;
                // When a long name is found, the short and long names are joined with the
                // localized separator. For example, a short name "CA" and a long name "California"
                // give "CA - California". Otherwise only the short name is shown.
                if (!string.IsNullOrEmpty(stateProvince))
                    state = UserProfile.state_short + BasicInfo_State_Separator + stateProvince;

                // The title row carries the section heading and IsCardEditable false. Every
                // following row is a single label-and-value field.
                BasicInfoCardItems = new List<InfoCardItem>()
                {
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.Title,
                        InfoTitle = BasicInfo_Title_Text,
                        IsCardEditable = false
                    },
                    new InfoCardItem()
                    {                        
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = BasicInfo_GenderTitle_Text,
                        SingleInfoText = UserProfile.gender.ToString().UppercaseFirst()
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = BasicInfo_BirthDateTitle_Text,
                        SingleInfoText = UserProfile.birthdate?.ToShortDateString() ?? string.Empty
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = BasicInfo_EthnicityTitle_Text,
                        SingleInfoText = UserProfile.ethnicity_name
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = BasicInfo_StateTitle_Text,
                        SingleInfoText = state
                    }
                };

                // Reuses the combined state text built above, so the Basic Info card and the
                // Residential Info card show the same value.
                ResidentialInfoCardItems = new List<InfoCardItem>()
                {
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.Title,
                        InfoTitle = ResidentialInfo_Title_Text,
                        IsCardEditable = false
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = ResidentialInfo_Address_Text,
                        SingleInfoText = UserProfile.address1
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = ResidentialInfo_City_Text,
                        SingleInfoText = UserProfile.city
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = ResidentialInfo_State_Text,
                        SingleInfoText = state
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = ResidentialInfo_ZipCode_Text,
                        SingleInfoText = UserProfile.zip_code
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = ResidentialInfo_Country_Text,
                        SingleInfoText = UserProfile.country_code
                    }
                };

                EducationEmploymentCardItems = new List<InfoCardItem>()
                {
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.Title,
                        InfoTitle = EducationEmployment_Title_Text,
                        IsCardEditable = false
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = EducationEmployment_EducationLevel_Text,
                        SingleInfoText = UserProfile.education_name
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = EducationEmployment_EmploymentStatus_Text,
                        SingleInfoText = UserProfile.employment_name
                    }
                };

                HouseholdIncomeCardItems = new List<InfoCardItem>()
                {
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.Title,
                        InfoTitle = IncomeHousehold_Title_Text,
                        IsCardEditable = false
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = IncomeHousehold_CombinedIncome_Text,
                        SingleInfoText = UserProfile.income_level_name
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = IncomeHousehold_RelationshipStatus_Text,
                        SingleInfoText = UserProfile.relationship_name
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = IncomeHousehold_SizeOfHousehold_Text,
                        SingleInfoText = UserProfile.household_name
                    }
                };

                // Starts with the title and parenting status rows. One extra row per child is
                // appended below.
                ParentingCardItems = new List<InfoCardItem>()
                {
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.Title,
                        InfoTitle = Parenting_Title_Text,
                        IsCardEditable = false
                    },
                    new InfoCardItem()
                    {
                        ItemType = InfoItemKind.SingleInfoField,
                        InfoLabel = Parenting_Status_Text,
                        SingleInfoText = UserProfile.parenting_name
                    }
                };

                // Numbers children from 1 in list order, so two children give the labels "Child 1"
                // and "Child 2".
                int childCounter = 1;

                // A null children list adds no child rows, and the card keeps only its two fixed
                // rows.
                if (UserProfile.children_details != null)
                {
                    foreach (UserChild child in UserProfile.children_details)
                    {
                        var infoCardItem = new InfoCardItem();
                        infoCardItem.ItemType = InfoItemKind.MultiInfoField;
                        infoCardItem.InfoLabel = Parenting_Child_Text + childCounter.ToString();
                        infoCardItem.MultiInfoTexts = new List<string>();

                        // Only the year of the birth date is shown. A child without a birth year
                        // gets only the gender entry in its MultiInfoTexts.
                        if (child.birth_year_utc.HasValue)
                        {
                            var childBirthYear = Parenting_BornIn_Text + child.birth_year_utc.GetValueOrDefault().Year.ToString();
                            infoCardItem.MultiInfoTexts.Add(childBirthYear);
                        }

                        infoCardItem.MultiInfoTexts.Add(child.gender.ToString().UppercaseFirst());

                        // Appends to the list already assigned to ParentingCardItems. Adding to a
                        // List does not raise a change notification, so the complete list reaches
                        // the view through the InfoCards assignment below.
                        ParentingCardItems.Add(infoCardItem);
                        childCounter++;
                    }
                }

                InfoCards = new List<List<InfoCardItem>>()
                {
                    BasicInfoCardItems,
                    ResidentialInfoCardItems,
                    EducationEmploymentCardItems,
                    HouseholdIncomeCardItems,
                    ParentingCardItems
                };

                // Awaited before the flag is set, so a failure while showing the component leaves
                // the load eligible to run again.
                await Visual.ShowProfileComponentAsync();
                _hasLoadedFragments = true;
            }
        });

        /// <summary>
        /// Clears the guard so the next OnAppear refreshes the user and rebuilds every card list.
        /// </summary>
        public void ToggleAllowDataRefresh() => ExecuteMethod(nameof(ToggleAllowDataRefresh), () => _hasLoadedFragments = false);
        #endregion                
    }
}
