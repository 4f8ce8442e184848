/*
 * Implements the review step of the profile form. It shows the edited profile as summary cards and
 * requires an accuracy checkbox before saving. When the step appears, OnFragmentAppear starts
 * InitializeAsync, which reads the edited profile taken from the shell at construction and builds
 * five card lists, a state label and the tappable footer paragraph. Each card's title item carries
 * NavigateToFragmentCommand, so tapping it sends the shell back to that section and clears
 * InfoCards until the step appears again. TermsCheckboxState is shared by three methods:
 * InitializeAsync resets it, ToggleTermsState changes it on taps, and ValidateForm checks it.
 * SaveProfileAsync passes that check, compares the edited profile with the shell's stored one to
 * build an analytics event, and uploads. On success it replaces the form page with the completion
 * page; on failure it offers a retry or a way back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Controls.Animations;
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Modals;
using Norrotec.Native.Models.App;
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.Profile;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels {
    /// <summary>
    /// Review step of the profile form: shows the new profile as editable summary cards, requires
    /// the accuracy checkbox, then reports changed fields to analytics and uploads the profile.
    /// </summary>
    public class ProfileSaveViewModel : BaseViewModel, IProfileContentViewModel {
        /// <summary>
        /// The base constructor receives an identifying name, the navigation object and a title.
        /// The shell reference is kept because navigation between sections, carousel animation and
        /// the stored profile used for change detection all go through it.
        /// </summary>
        public ProfileSaveViewModel(INavigation navigation, ProfileFormShellViewModel shellViewModel) : base("ProfileSaveViewModel", navigation, "Save Profile")
        {
            // UserProfile is the shell's edited copy (NewUserProfile), while
            // ProfileFormShellViewModel.UserProfile is the stored one; SaveProfileAsync compares
            // the two to find which fields changed.
            UserProfile = shellViewModel.NewUserProfile;
            ProfileFormShellViewModel = shellViewModel;
        }
        
        #region Localized Text Properties
        
        /// <summary>
        /// Each text property calls API.Localize on every read with a token and an English default,
        /// so nothing is cached here and the text follows whatever the localization layer returns
        /// at that moment.
        /// </summary>
        public string Text_Bullet =>
            API.Localize(I18NToken.Generic_Bullet, defaultValue: "•");
        
        public string Title_Text => 
            API.Localize(I18NToken.Profile_Save_Title, defaultValue: "Is this correct?");

        public string Subtitle_Text =>
            API.Localize(I18NToken.Profile_Save_Subtitle,
                defaultValue: "Review the information below to ensure that it is true and accurate.");

        public string SaveProfileText =>
            API.Localize(I18NToken.Profile_Shell_Save, defaultValue: "Save");

        public string BasicInfo_Title_Text =>
            API.Localize(I18NToken.Profile_Overview_Basic_Info_Title, defaultValue: "Basic Info");

        public string BasicInfo_GenderTitle_Text =>
            API.Localize(I18NToken.Profile_Overview_Basic_Info_Gender_Label, defaultValue: "Gender:");

        public string BasicInfo_BirthDateTitle_Text =>
            API.Localize(I18NToken.Profile_Overview_Basic_Info_Birthdate_Label, defaultValue: "Birthdate:");

        public string BasicInfo_EthnicityTitle_Text =>
            API.Localize(I18NToken.Profile_Overview_Basic_Info_Ethnicity_Label, defaultValue: "Ethnicity:");

        public string BasicInfo_StateTitle_Text =>
            API.Localize(I18NToken.Profile_Overview_Basic_Info_State_Label, defaultValue: "State:");

        public string ResidentialInfo_Title_Text =>
            API.Localize(I18NToken.Profile_Overview_Residential_Info_Title, defaultValue: "Residential Info");

        public string ResidentialInfo_Address_Text =>
            API.Localize(I18NToken.Profile_Overview_Residential_Info_Address_Label, defaultValue: "Address:");

        public string ResidentialInfo_City_Text =>
            API.Localize(I18NToken.Profile_Overview_Residential_Info_City_Label, defaultValue: "City:");

        public string ResidentialInfo_State_Text =>
            API.Localize(I18NToken.Profile_Overview_Residential_Info_State_Label, defaultValue: "State:");

        public string ResidentialInfo_ZipCode_Text =>
            API.Localize(I18NToken.Profile_Overview_Residential_Info_ZipCode_Label, defaultValue: "Zip code:");

        public string ResidentialInfo_Country_Text =>
            API.Localize(I18NToken.Profile_Overview_Residential_Info_Country_Label, defaultValue: "Country:");

        public string EducationEmployment_Title_Text =>
            API.Localize(I18NToken.Profile_Overview_EducationEmployment_Title, defaultValue: "Education & Employment");

        public string EducationEmployment_EducationLevel_Text =>
            API.Localize(I18NToken.Profile_Overview_EducationEmployment_Level_Label, defaultValue: "Education level:");

        public string EducationEmployment_EmploymentStatus_Text =>
            API.Localize(I18NToken.Profile_Overview_EducationEmployment_Status_Label,
                defaultValue: "Employment status:");

        public string EducationEmployment_Industry_Text =>
            API.Localize(I18NToken.Profile_Overview_EducationEmployment_Industry_Label, defaultValue: "Industry:");

        public string EducationEmployment_Occupation_Text =>
            API.Localize(I18NToken.Profile_Overview_EducationEmployment_Occupation_Label, defaultValue: "Occupation:");

        public string IncomeHousehold_Title_Text =>
            API.Localize(I18NToken.Profile_Overview_IncomeHousehold_Title, defaultValue: "Income & Household");

        public string IncomeHousehold_CombinedIncome_Text =>
            API.Localize(I18NToken.Prifile_Overview_IncomeHousehold_CombinedIncome_Label,
                defaultValue: "Combined household income:");

        public string IncomeHousehold_RelationshipStatus_Text =>
            API.Localize(I18NToken.Prifile_Overview_IncomeHousehold_RelationshipStatus_Label,
                defaultValue: "Relationship status:");

        public string IncomeHousehold_SizeOfHousehold_Text =>
            API.Localize(I18NToken.Prifile_Overview_IncomeHousehold_SizeOfHousehold_Label,
                defaultValue: "Size of household:");

        public string Parenting_Title_Text =>
            API.Localize(I18NToken.Prifile_Overview_Parenting_Title, defaultValue: "Parenting & Children");

        public string Parenting_Status_Text =>
            API.Localize(I18NToken.Prifile_Overview_Parenting_Status_Label, defaultValue: "Parenting status:");

        /// <summary>
        /// The default ends with a space because InitializeAsync appends the child number directly,
        /// so child 1 reads "Child 1".
        /// </summary>
        public string Parenting_Child_Text =>
            API.Localize(I18NToken.Profile_Overview_Parenting_Child_Label, defaultValue: "Child ");

        /// <summary>
        /// Also ends with a space, since InitializeAsync appends the four-digit birth year straight
        /// after it.
        /// </summary>
        public string Parenting_BornIn_Text =>
            API.Localize(I18NToken.Profile_Overview_Parenting_Born_In_Label, defaultValue: "Born in ");

        /// <summary>
        /// Despite the name, this separator joins the short and long state names shown on both the
        /// Basic Info and Residential Info cards, not only parenting text.
        /// </summary>
        public string Parenting_State_Separator =>
            API.Localize(I18NToken.Profile_Overview_State_Separator, defaultValue: " - ");
        
        public string Footer_Title => 
            API.Localize(I18NToken.Profile_Overview_Save_Footer_Title, defaultValue: "Ensure accurate information");
        
        public string Footer_Paragraph_One =>
            API.Localize(I18NToken.Profile_Overview_Save_Footer_Paragraph_One,
                defaultValue: "Once you tap SAVE you will not be able to change or update your information for three (3) months.");
        
        /// <summary>
        /// The begin, middle and end pieces are not shown as separate labels; InitializeAsync joins
        /// them into FormattedParagraphTwo, where only the middle piece is styled as a link and
        /// responds to taps.
        /// </summary>
        public string Footer_Paragraph_Two_Begin => 
            API.Localize(I18NToken.Profile_Overview_Save_Footer_Paragraph_Two_Begin, defaultValue: "Learn more about why we lock your profile ");
        
        public string Footer_Paragraph_Two_Middle => 
            API.Localize(I18NToken.Profile_Overview_Save_Footer_Paragraph_Two_Middle, defaultValue: "here");
        
        public string Footer_Paragraph_Two_End => 
            API.Localize(I18NToken.Profile_Overview_Save_Footer_Paragraph_Two_End, defaultValue: ".");

        public string Footer_Paragraph_Three =>
            API.Localize(I18NToken.Profile_Overview_Save_Footer_Paragraph_Three,
                defaultValue:
                "I have reviewed the information above and I ensure that the information I am submitting is true and accurate.");
        
        public string Text_Save_Error => 
            API.Localize(I18NToken.Profile_Overview_Save_Error, defaultValue: "There was an issue saving your profile information.");

        #endregion

        #region Overridden Properties
        
        /// <summary>
        /// Set only at the end of InitializeAsync, so it stays false if building the cards fails
        /// partway.
        /// </summary>
        public bool HasInitialized { get; private set; }
        
        #endregion

        
        /// <summary>
        /// Holds the reference taken from the shell in the constructor; if the shell later assigns
        /// a different object to NewUserProfile, this property still points at the earlier one
        /// until it is set again.
        /// </summary>
        private UserProfile _userProfile;
        public UserProfile UserProfile {
            get => _userProfile;
            set => SetProperty(ref _userProfile, value);
        }

        /// <summary>
        /// Each card list follows the same shape: one Title item that carries the edit command and
        /// target section, followed by the field items for that section.
        /// </summary>
        private List<InfoCardItem> _basicInfoCardItems;
        public List<InfoCardItem> BasicInfoCardItems {
            get => _basicInfoCardItems;
            set => SetProperty(ref _basicInfoCardItems, value);
        }

        private List<InfoCardItem> _residentialInfoCardItems;

        public List<InfoCardItem> ResidentialInfoCardItems
        {
            get => _residentialInfoCardItems;
            set => SetProperty(ref _residentialInfoCardItems, value);
        }
        private List<InfoCardItem> _educationEmploymentCardItems;

        public List<InfoCardItem> EducationEmploymentCardItems
        {
            get => _educationEmploymentCardItems;
            set => SetProperty(ref _educationEmploymentCardItems, value);
        }
        
        private List<InfoCardItem> _householdIncomeCardItems;

        public List<InfoCardItem> HouseholdIncomeCardItems
        {
            get => _householdIncomeCardItems;
            set => SetProperty(ref _householdIncomeCardItems, value);
        }

        private List<InfoCardItem> _parentingCardItems;

        public List<InfoCardItem> ParentingCardItems
        {
            get => _parentingCardItems;
            set => SetProperty(ref _parentingCardItems, value);
        }

        /// <summary>
        /// Holds the five section lists in display order. It is null before the first
        /// InitializeAsync and again after NavigateToFragment clears it.
        /// </summary>
        private List<List<InfoCardItem>> _infoCards;

        public List<List<InfoCardItem>> InfoCards
        {
            get => _infoCards;
            set => SetProperty(ref _infoCards, value);
        }

        /// <summary>
        /// Within this class, InitializeAsync resets this to off_enabled, ToggleTermsState flips it
        /// on taps, and ValidateForm sets error. Only on_enabled lets SaveProfileAsync go past
        /// validation.
        /// </summary>
        private CheckBoxState _termsCheckboxState;
        public CheckBoxState TermsCheckboxState
        {
            get => _termsCheckboxState;
            set => SetProperty(ref _termsCheckboxState, value);
        }

        /// <summary>
        /// Exposed as a property as well as used internally. The save flow reads its UserProfile as
        /// the stored baseline, and the edit flow calls its NavigateToFragment and carousel flag.
        /// </summary>
        private ProfileFormShellViewModel _profileFormShellViewModel;
        public ProfileFormShellViewModel ProfileFormShellViewModel {
            get => _profileFormShellViewModel;
            set=>SetProperty(ref _profileFormShellViewModel, value);
        }
        
        /// <summary>
        /// Built in InitializeAsync from three spans; it stays null until that method reaches the
        /// footer step.
        /// </summary>
        private FormattedString _formattedParagraphTwo;
        public FormattedString FormattedParagraphTwo {
            get => _formattedParagraphTwo;
            set=>SetProperty(ref _formattedParagraphTwo, value);
        }

        /// <summary>
        /// The command is created on the first read and reused afterwards, so every title item
        /// built in InitializeAsync shares this one instance.
        /// </summary>
        private Command<ProfilePageKind> _navigateToFragmentCommand;
        public Command<ProfilePageKind> NavigateToFragmentCommand =>
            _navigateToFragmentCommand ?? (_navigateToFragmentCommand =
                new Command<ProfilePageKind>(NavigateToFragment));

        /// <summary>
        /// Carousel animation is switched off for the jump so the shell moves straight to the
        /// section being edited, then switched back on.
        /// </summary>
        protected void NavigateToFragment(ProfilePageKind profilePageKind) => ExecuteMethod(nameof(NavigateToFragment),
            () => {
                ProfileFormShellViewModel.IsCarouselAnimationEnabled = false;
                ProfileFormShellViewModel.NavigateToFragment(profilePageKind);
                // Clearing InfoCards drops the stale summary; OnFragmentAppear rebuilds it from
                // the edited profile when this step is shown again.
                InfoCards = null;
                ProfileFormShellViewModel.IsCarouselAnimationEnabled = true;
            });

        private Command _toggleTermsStateCommand;
        public Command ToggleTermsStateCommand =>
            _toggleTermsStateCommand ?? (_toggleTermsStateCommand =
                new Command(ToggleTermsState));

        /// <summary>
        /// Tapping a checkbox in the error state turns it on, so one tap both clears the error and
        /// confirms. on_disabled never changes, and any state not listed is left as it is.
        /// </summary>
        protected void ToggleTermsState() =>
            ExecuteMethod(nameof(ToggleTermsState), () => {
                // Taps move between states like this: off_enabled to on_enabled, on_enabled back
                // to off_enabled, and error to on_enabled. In this class, the error state is
                // entered only through a failed ValidateForm.
                switch (TermsCheckboxState)
                {
                    case CheckBoxState.error:
                        TermsCheckboxState = CheckBoxState.on_enabled;
                        break;
                    case CheckBoxState.off_enabled:
                        TermsCheckboxState = CheckBoxState.on_enabled;
                        break;
                    case CheckBoxState.on_enabled:
                        TermsCheckboxState = CheckBoxState.off_enabled;
                        break;
                    case CheckBoxState.on_disabled:
                        break;
                }
            });

        
        /// <summary>
        /// The Command wraps an async lambda, so Execute returns at the first await inside
        /// SaveProfileAsync and the rest of the save continues afterwards.
        /// </summary>
        private Command _SaveProfileCommand;
        public Command SaveProfileCommand =>
            _SaveProfileCommand ?? (_SaveProfileCommand = new Command(async () => { await SaveProfileAsync(); }));

        /// <summary>
        /// Runs only when the accuracy box is checked. The loading popup is pushed before any work
        /// and popped on both the success and failure paths.
        /// </summary>
        public Task SaveProfileAsync() => ExecuteMethodAsync(nameof(SaveProfileAsync),
            async () => {
                // When validation fails, ValidateForm has already set the error state and shown
                // the alert, so this method ends without pushing the popup or sending any event.
                if (ValidateForm())
                {
                    var loadingPopup = new LoadingPopup("");

                    // The popup goes up before the comparisons and upload so the user sees
                    // progress during the network call; each branch below removes it.
                    await PopupNavigation.Instance.PushAsync(loadingPopup, true);

                    // Holds only the fields whose value differs from the stored profile, keyed by
                    // analytics property name. It may be empty, and the update event is tracked
                    // either way.
                    var eventArguments = new Dictionary<string, object>();
                    // This is the shell's stored profile used as the baseline. If it were the same
                    // object as UserProfile, every comparison below would match and the dictionary
                    // would stay empty.
                    var currentProfile = this.ProfileFormShellViewModel.UserProfile;

                    // These string comparisons call Equals on the new value, so they expect city,
                    // zip_code and address1 to be non-null on the edited profile. Case differences
                    // alone are not counted as a change.
                    if (!(UserProfile.city).Equals(currentProfile.city, StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("city", UserProfile.city);
                    }

                    // Id fields are compared through their string forms. The event records the
                    // readable value (short state code, display names) rather than the id.
                    if (!(UserProfile.state_id).ToString().Equals(currentProfile.state_id.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("state", UserProfile.state_short);
                    }

                    if (!(UserProfile.zip_code).Equals(currentProfile.zip_code, StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("postal_code", UserProfile.zip_code);
                    }

                    if (!(UserProfile.address1).Equals(currentProfile.address1, StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("address1", UserProfile.address1);
                    }

                    // address2 is optional, so it is handled in three cases: newly added, removed
                    // (reported as null) and changed.
                    if (UserProfile.address2 != null && currentProfile.address2 == null) {
                        eventArguments.Add("address2", UserProfile.address2);
                    }
                    
                    if (UserProfile.address2 == null && currentProfile.address2 != null) {
                        eventArguments.Add("address2", null);
                    }

                    if (UserProfile.address2 != null && currentProfile.address2 != null && !(UserProfile.address2).Equals(currentProfile.address2, StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("address2", UserProfile.address2);
                    }

                    // The remaining checks follow the same pattern: a changed id puts the matching
                    // display name into the event under its analytics key.
                    if (!(UserProfile.ethnicity_id).ToString().Equals(currentProfile.ethnicity_id.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("ethnicity_name", UserProfile.ethnicity_name);
                    }

                    if (!(UserProfile.education_id).ToString().Equals(currentProfile.education_id.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("education_name", UserProfile.education_name);
                    }

                    if (!(UserProfile.employment_id).ToString().Equals(currentProfile.employment_id.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("employment_name", UserProfile.employment_name);
                    }

                    if (!(UserProfile.income_level_id).ToString().Equals(currentProfile.income_level_id.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("household_income", UserProfile.income_level_name);
                    }

                    if (!(UserProfile.relationship_id).ToString().Equals(currentProfile.relationship_id.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("relationship_status", UserProfile.relationship_name);
                    }

                    if (!(UserProfile.household_id).ToString().Equals(currentProfile.household_id.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("size_of_household", UserProfile.household_name);
                    }

                    if (!(UserProfile.parenting_id).ToString().Equals(currentProfile.parenting_id.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                        eventArguments.Add("parenting_name", UserProfile.parenting_name);
                    }

                    // The change event is sent before the upload, so it is tracked even if the
                    // upload then fails.
                    API.SegmentAnalytics.TrackProfileUpdated(eventArguments);

                    // The edited profile object is what gets uploaded, and the outcome is judged
                    // only by result.IsSuccess(); result.message is read on the failure path.
                    var result = await API.Application.UploadUserProfileAsync(UserProfile);

                    if (result.IsSuccess()) {
                        // The user is refreshed before the completion page is built, so the app
                        // holds the saved profile.
                        await API.Application.RefreshUserAsync();
                        
                        // Setting the state first switches the popup to its success animation, and
                        // the await below waits for that animation to finish.
                        loadingPopup.AnimationState = LoadingAnimationState.success;

                        // The popup is closed only after the success animation finishes, so the
                        // user sees the confirmation.
                        await loadingPopup.WaitForSuccessAnimationCompletionAsync();

                        // Removes the topmost popup with animation, which is expected to be the
                        // loading popup pushed at the start of this call.
                        await PopupNavigation.Instance.PopAsync(true);

                        // The current top page is captured before the push and removed afterwards,
                        // which replaces the form with the completion page. Back then skips the
                        // form instead of returning to it.
                        var currentPage = Navigation.NavigationStack.LastOrDefault();

                        // Whether the profile was incomplete is read from the edited copy, which
                        // keeps the state it had before the upload.
                        var page = new ProfileCompletePage(UserProfile.profile_state != ProfileState.complete);

                        // The push completes before RemovePage runs, so the form page is never
                        // removed while it is still the only visible page.
                        await Navigation.PushAsync(page);

                        // With an empty navigation stack, LastOrDefault returns null, and then
                        // nothing is removed.
                        if (currentPage != null) {
                            Navigation.RemovePage(currentPage);
                        }
                    }
                    else {
                        // The failure branch mirrors the success branch. It starts the error
                        // animation, waits for it, then pops the popup before any dialog is shown,
                        // so the dialog never appears behind the loading popup.
                        loadingPopup.AnimationState = LoadingAnimationState.error;
                        
                        await loadingPopup.WaitForErrorAnimationCompletionAsync();

                        await PopupNavigation.Instance.PopAsync(true);
                        
                        // This general analytics event is separate from the Segment profile event
                        // sent earlier, and it includes the server's message text.
                        API.Analytics.TrackEvent("profile completion", "error", "error: server error | message: " + result.message);

                        // Production builds show the shared generic error text rather than
                        // Text_Save_Error.
                        var errorString = Text_Generic_Error;
                        
                        // Outside production the raw server message replaces the generic text, to
                        // help with diagnosis.
                        if (!AppAssumptions.IsProduction) {
                            errorString = result.message;
                        }
                        
                        // ConfirmAsync resolves true for OkText (try again) and false for
                        // CancelText (go back), which the branch below relies on.
                        var confirmConfig = new ConfirmConfig {
                            OkText = Text_Generic_TryAgain,
                            CancelText = Text_Generic_GoBack,
                            Message = errorString,
                            Title = Text_Generic_Error
                        };

                        // "Try again" calls SaveProfileAsync again. The checkbox is still on, so
                        // validation passes and the full save runs again, with another analytics
                        // event and upload. There is no limit on how many times this can repeat.
                        // "Go back" pops the form page.
                        if (await API.Dialogs.ConfirmAsync(confirmConfig)) {
                            // Each retry runs inside the previous call, so the outer
                            // SaveProfileAsync finishes only after the inner one and any further
                            // retries return. This popup has already been popped, and the retry
                            // pushes a new one.
                            await SaveProfileAsync();
                        }
                        else {
                            await Navigation.PopAsync();
                        }
                    }
                }
            });
        
        private Command _viewTermsOfServiceCommand;
        public Command ViewTermsOfServiceCommand =>
            _viewTermsOfServiceCommand ?? (_viewTermsOfServiceCommand =
                new Command(async () => { await ViewTermsOfServiceAsync(); }));

        /// <summary>
        /// Opens the in-app web page for the profile lock information address. The footer link span
        /// runs this through ViewTermsOfServiceCommand.
        /// </summary>
        private Task ViewTermsOfServiceAsync() => ExecuteMethodAsync(nameof(ViewTermsOfServiceAsync),
            () => Navigation.PushAsync(new WebViewPage(AppAssumptions.URL_PROFILE_LOCK_INFORMATION)));



        /// <summary>
        /// Setting the error state lets the checkbox show the failure, and ToggleTermsState treats
        /// a tap in that state as checking the box.
        /// </summary>
        public bool ValidateForm() =>
            ExecuteFunction(nameof(ValidateForm), () => {
                // Any state other than on_enabled fails, including on_disabled. That state is then
                // replaced by error, which ToggleTermsState later turns on with one tap.
                if (TermsCheckboxState == CheckBoxState.on_enabled) {
                    return true;
                } else {
                    TermsCheckboxState = CheckBoxState.error;
                    // The alert is shown without waiting for it to close, so false is returned
                    // straight away and SaveProfileAsync ends while the alert is still open.
                    API.Dialogs.Alert(Text_Form_Error_Body, Text_Form_Error_Title);
                    return false;
                }
            });
        
        
        /// <summary>
        /// Rebuilds every card from the edited profile each time the step appears. The checkbox is
        /// reset to unchecked, so the user has to confirm again after any edit.
        /// </summary>
        public Task InitializeAsync() => ExecuteMethodAsync(nameof(InitializeAsync),
            async () => {
                // The long state name comes from the local database lookup. If the id has no
                // match, only the short code is shown, for example "CA" instead of "CA -
                // California".
                var state = string.Empty;
                // The database handle is disposed at the end of the using block. The lookup passes
                // the state id in its string form.
                using (var database = API.GetDatabase()) {
                    var item = database.GetStateProvinceByStateId(UserProfile.state_id.ToString());
                    if (item != null) {
                        state = item.state_long;
                    }
                }

                // The same formatted string is used on both the Basic Info and Residential Info
                // cards, so a change here affects both.
                var formattedState = UserProfile.state_short;
                if (!string.IsNullOrEmpty(state)) {
                    formattedState = UserProfile.state_short + Parenting_State_Separator + state;
                }

                // Each title item's NavigateCommandParameter names the profile section that a tap
                // on the card's edit control returns to. Here that section is basic_info.
                BasicInfoCardItems = new List<InfoCardItem> {
                new InfoCardItem {
                    ItemType = InfoItemKind.Title,
                    InfoTitle = BasicInfo_Title_Text,
                    IsCardEditable = true,
                    NavigateCommand = NavigateToFragmentCommand,
                    NavigateCommandParameter = ProfilePageKind.basic_info
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = BasicInfo_GenderTitle_Text,
                    SingleInfoText = UserProfile.gender.ToString().UppercaseFirst()
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = BasicInfo_BirthDateTitle_Text,
                    SingleInfoText = UserProfile.birthdate?.ToShortDateString() ?? string.Empty
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = BasicInfo_EthnicityTitle_Text,
                    SingleInfoText = UserProfile.ethnicity_name
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = BasicInfo_StateTitle_Text,
                    SingleInfoText = formattedState
                }
            };

                // Address2 is not shown on this card, although SaveProfileAsync compares it. The
                // country is displayed as the raw country_code.
                ResidentialInfoCardItems = new List<InfoCardItem> {
                new InfoCardItem {
                    ItemType = InfoItemKind.Title,
                    InfoTitle = ResidentialInfo_Title_Text,
                    IsCardEditable = true,
                    NavigateCommand = NavigateToFragmentCommand,
                    NavigateCommandParameter = ProfilePageKind.address
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = ResidentialInfo_Address_Text,
                    SingleInfoText = UserProfile.address1
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = ResidentialInfo_City_Text,
                    SingleInfoText = UserProfile.city
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = ResidentialInfo_State_Text,
                    SingleInfoText = formattedState
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = ResidentialInfo_ZipCode_Text,
                    SingleInfoText = UserProfile.zip_code
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = ResidentialInfo_Country_Text,
                    SingleInfoText = UserProfile.country_code
                }
            };

                // The education and employment names are shown as stored on the profile; the ids
                // used for change detection are not displayed.
                EducationEmploymentCardItems = new List<InfoCardItem> {
                new InfoCardItem {
                    ItemType = InfoItemKind.Title,
                    InfoTitle = EducationEmployment_Title_Text,
                    IsCardEditable = true,
                    NavigateCommand = NavigateToFragmentCommand,
                    NavigateCommandParameter = ProfilePageKind.education
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = EducationEmployment_EducationLevel_Text,
                    SingleInfoText = UserProfile.education_name
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = EducationEmployment_EmploymentStatus_Text,
                    SingleInfoText = UserProfile.employment_name
                }
            };

                // The section target here is income_household, so editing returns to the combined
                // income, relationship and household size step.
                HouseholdIncomeCardItems = new List<InfoCardItem> {
                new InfoCardItem {
                    ItemType = InfoItemKind.Title,
                    InfoTitle = IncomeHousehold_Title_Text,
                    IsCardEditable = true,
                    NavigateCommand = NavigateToFragmentCommand,
                    NavigateCommandParameter = ProfilePageKind.income_household
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = IncomeHousehold_CombinedIncome_Text,
                    SingleInfoText = UserProfile.income_level_name
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = IncomeHousehold_RelationshipStatus_Text,
                    SingleInfoText = UserProfile.relationship_name
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = IncomeHousehold_SizeOfHousehold_Text,
                    SingleInfoText = UserProfile.household_name
                }
            };

                // The list is created with only its title and parenting status, and the loop below
                // appends one item for each child.
                ParentingCardItems = new List<InfoCardItem> {
                new InfoCardItem {
                    ItemType = InfoItemKind.Title,
                    InfoTitle = Parenting_Title_Text,
                    IsCardEditable = true,
                    NavigateCommand = NavigateToFragmentCommand,
                    NavigateCommandParameter = ProfilePageKind.parenting
                },
                new InfoCardItem {
                    ItemType = InfoItemKind.SingleInfoField,
                    InfoLabel = Parenting_Status_Text,
                    SingleInfoText = UserProfile.parenting_name
                }
            };

                // Children are numbered from 1 in the order stored, for example "Child 1", "Child
                // 2".
                var childIndex = 1;

                // A null children_details list leaves the parenting card with just its title and
                // status. An empty list gives the same result.
                if (UserProfile.children_details != null) {
                    foreach (var child in UserProfile.children_details) {
                        var cardItem = new InfoCardItem();
                        cardItem.ItemType = InfoItemKind.MultiInfoField;
                        // The label is the localized prefix plus the running counter: the first
                        // child gets "Child 1", the second "Child 2", and so on.
                        cardItem.InfoLabel = Parenting_Child_Text + childIndex;

                        cardItem.MultiInfoTexts = new List<string>();

                        // The birth year line is added only when a year is known; the gender line
                        // is always added.
                        if (child.birth_year_utc.HasValue) {
                            // HasValue was checked just above, so GetValueOrDefault returns the
                            // real value here. Only its Year part is shown.
                            var multiinfo = Parenting_BornIn_Text + child.birth_year_utc.GetValueOrDefault().Year.ToString();
                            cardItem.MultiInfoTexts.Add(multiinfo);
                        }
                        cardItem.MultiInfoTexts.Add(child.gender.ToString().UppercaseFirst());

                        ParentingCardItems.Add(cardItem);

                        childIndex++;
                    }
                }

                // Card order here is the order the cards are shown on screen.
                InfoCards = new List<List<InfoCardItem>> {
                BasicInfoCardItems,
                ResidentialInfoCardItems,
                EducationEmploymentCardItems,
                HouseholdIncomeCardItems,
                ParentingCardItems
            };

                // The reset comes after all cards are built. If an earlier step throws, the
                // checkbox keeps its previous state.
                TermsCheckboxState = CheckBoxState.off_enabled;

                // The styles are created again on every InitializeAsync call. The base style sets
                // the font family, a size of 16 and white text for the plain footer spans.
                var spanBaseStyle = new Style(typeof(Span)) {
                Setters = {
                    new Setter {
                        Property = Span.FontFamilyProperty,
                        Value = "QuicksandMedium"
                    },
                    new Setter {
                        Property = Span.FontSizeProperty,
                        Value = 16
                    },
                    new Setter {
                        Property = Span.TextColorProperty,
                        Value = Color.White
                    }
                }
            };

                // Inherits font and size from the base style, and overrides the colour and
                // underlines the text for the link span.
                var hyperlinkStyle = new Style(typeof(Span)) {
                BasedOn = spanBaseStyle,
                Setters = {
                    new Setter {
                        Property = Label.TextColorProperty,
                        Value = Color.FromHex("#5596FF")
                    },
                    new Setter {
                        Property = Label.TextDecorationsProperty,
                        Value = TextDecorations.Underline
                    }
                }
            };

                // Only this middle span has a tap recognizer, so only the link word opens the
                // profile lock information page.
                var postSpan = new Span {
                Style = hyperlinkStyle,
                Text = Footer_Paragraph_Two_Middle,
                GestureRecognizers = {
                    new TapGestureRecognizer {
                        Command = ViewTermsOfServiceCommand
                    }
                }
            };
                // The three spans are joined in order. With the default texts this reads "Learn
                // more about why we lock your profile here.", with "here" as the link.
                FormattedParagraphTwo = new FormattedString {
                Spans = {
                    new Span {
                        Style = spanBaseStyle,
                        Text = Footer_Paragraph_Two_Begin
                    },
                    postSpan,
                    new Span {
                        Style = spanBaseStyle,
                        Text = Footer_Paragraph_Two_End
                    }
                }
            };

                HasInitialized = true;
            });

        /// <summary>
        /// Called each time the shell shows this step. It runs the base OnAppear hook, starts
        /// rebuilding the cards and records a screen view.
        /// </summary>
        public void OnFragmentAppear() => ExecuteMethod(nameof(OnFragmentAppear),
            () => {
                OnAppear();
                // Not awaited, so the screen-view event is sent while the cards may still be
                // building.
                InitializeAsync();
                // The screen name is a fixed string rather than the localized title, so analytics
                // names stay the same in every language.
                API.SegmentAnalytics.ScreenView("Profile: Save");
            });
    }
}
