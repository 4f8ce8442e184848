/*
 * Basic-information step of the profile form: it shows the current user's gender and birthdate and
 * links to support. InitializeAsync runs once. It maps the profile's gender to one of two
 * localized segment labels, copies the birthdate into the shared UserProfile and formats it for
 * display. ValidateForm accepts the step unconditionally. SupportCommand pushes a web page at the
 * configured feedback URL.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Norrotec.SDK.Models;

using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ProfileBasicInformationViewModel : BaseViewModel, IProfileContentViewModel
    {
        public ProfileBasicInformationViewModel(INavigation navigation, ProfileFormShellViewModel shellViewModel)
        : base("ProfileBasicInformationViewModel", navigation, "Profile Basic Informantion")
        {
            // Shares the shell's NewUserProfile object, so the birthdate copied in InitializeAsync
            // ends up on the profile the shell holds.
            UserProfile = shellViewModel.NewUserProfile;
        }

        #region System Variables

        public string TitleLabel => API.Localize(I18NToken.Profile_Basic_Header, "Basic information");

        public string BodyLabel => API.Localize(I18NToken.Profile_Basic_Body, "This is the minimum info we need to send you actions. To change this info, please contact ");

        public string SupportLabel => API.Localize(I18NToken.Profile_Basic_Body_Support, "Customer Support");
        public string PeriodLabel => API.Localize(I18NToken.PeriodSymbol, ".");

        public string GenderLabel => API.Localize(I18NToken.Profile_Basic_Gender_Label, "Gender: ");
        public string FemaleLabel => API.Localize(I18NToken.Profile_Basic_Gender_Female, "Female");
        public string MaleLabel => API.Localize(I18NToken.Profile_Basic_Gender_Male, "Male");

        public string BirthdayLabel => API.Localize(I18NToken.Profile_Basic_Birthday_Label, "Birthdate: ");

        public string SupportPageTitleLabel => API.Localize(I18NToken.MenuPage_MenuSubhead_Support, "Support");

        public SettingsViewModel SettingsViewModel { get; set; }

        public DateTime? Birthday { get; set; }

        public bool HasInitialized { get; private set; }

        public UserProfile UserProfile { get; set; }

        /// <summary>
        /// The two labels, female first then male; SelectedGender must equal one of these strings
        /// for a segment to show as chosen.
        /// </summary>
        private IList<string> _genderSegmentList;
        public IList<string> GenderSegmentList
        {
            get { return _genderSegmentList; }
            set { SetProperty(ref _genderSegmentList, value); }
        }

        private string _selectedGender;
        public string SelectedGender
        {
            get { return _selectedGender; }
            set { SetProperty(ref _selectedGender, value); }
        }

        private string _formattedBirthday;
        public string FormattedBirthday
        {
            get { return _formattedBirthday; }
            set { SetProperty(ref _formattedBirthday, value); }
        }

        #endregion

        public Task InitializeAsync() => ExecuteMethodAsync(nameof(InitializeAsync), async () =>
        {
            if (HasInitialized)
            {
                return;
            }

            // Setup Gender
            GenderSegmentList = new List<string>
            {
                FemaleLabel,
                MaleLabel
            };

            // A gender other than female or male leaves SelectedGender null, so no segment is
            // selected.
            if (API.Application.CurrentUser.profile.gender == Gender.female)
            {
                SelectedGender = FemaleLabel;
            }
            else if (API.Application.CurrentUser.profile.gender == Gender.male)
            {
                SelectedGender = MaleLabel;
            }
            else 
            {
                SelectedGender = null;
            }

            // Setup Birthday
            Birthday = API.Application.CurrentUser.profile.birthdate;
            // The birthdate always comes from the current user rather than from the form, and it
            // replaces whatever UserProfile held before.
            UserProfile.birthdate = Birthday;
            if (Birthday.HasValue)
            {
                // Full month name, day without a leading zero and four-digit year, formatted with
                // the current culture; with no birthdate, FormattedBirthday stays as it was.
                FormattedBirthday = Birthday.Value.ToString("MMMM d, yyyy");
            }

            HasInitialized = true;
        });
        /// <summary>
        /// Nothing on this step is edited, so the step always passes.
        /// </summary>
        public bool ValidateForm() => ExecuteFunction(nameof(ValidateForm), () =>
        {
            return true;
        });

        #region Events

        public void OnFragmentAppear()
        {
            ExecuteMethod(nameof(OnFragmentAppear), () =>
            {
                base.OnAppear();

                API.SegmentAnalytics.ScreenView("Profile: Basic Information");
            }, null, false);
        }

        private Command _supportCommand;
        public Command SupportCommand => _supportCommand ?? (_supportCommand = new Command(async () => await NavigateToSupportAsync()));
        /// <summary>
        /// Opens support in a web page titled with the localized support label, using a white arrow
        /// close icon and the "Support Page" analytics name, loaded from UIConfig.feedback_url.
        /// </summary>
        private Task NavigateToSupportAsync() => ExecuteMethodAsync(nameof(NavigateToSupportAsync), async () =>
        {
            // Menu Head Settings
            MenuHead menuHead = new MenuHead()
            {
                PageTitle = SupportPageTitleLabel,
                CloseColor = CloseIconColor.white,
                CloseIcon = CloseIconKind.arrow,
                AnalyticsScreenName = "Support Page"
            };

            // Navigate to Support Page
            await Navigation.PushAsync(new MenuWebPage(menuHead, UIConfig.feedback_url, "Support"));
        });

        #endregion
    }
}
