/*
 * Runs a three-step account-creation form. Fragments bound to this view model collect name and
 * email, then birthday and gender, then city, state, postal code and terms acceptance, and the
 * last step sends the filled RegisterInput to the SDK's register call. CurrentPosition is the
 * shared cursor: NavigateNext and NavigateBack move it, and OnPropertyChanged reacts to it and to
 * field changes by refreshing progress visuals, button look, inline errors, page-three validity
 * and analytics. The constructor must set RegisterInput before InitUI runs, because InitUI copies
 * prefilled values from it. OnAppear loads the state list and may ask Apple sign-in users for an
 * email, and OnDisappear undoes its keyboard-resize setting.
 */
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Controls.Animations;
using Norrotec.Native.Core;
using Norrotec.Native.Core.AppPreferences;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Modals;
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.Registration;
using Norrotec.Native.Pages.Registration.Fragments;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using StateProvience = Norrotec.Native.Models.UI.StateProvience;
using DevicePlatform = Xamarin.Essentials.DevicePlatform;

namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// Holds both the localized texts and the bound state for every registration step; the three
    /// fragments created in InitUI all use this one instance as BindingContext, so they see the
    /// same field values and error flags.
    /// </summary>
    public class RegistrationViewModel : BaseViewModel
    {
        public RegistrationViewModel(
            INavigation navigation,
            RegisterInput registerInput) : base(
                "RegistrationViewModel",
                navigation,
                "Registration Create Account")
        {
            // RegisterInput is assigned before InitUI because InitUI calls AssignRegisterInput,
            // which reads it; swapping the two lines would make that copy step, and
            // Text_Body_Page_One, dereference a null RegisterInput.
            RegisterInput = registerInput;
            InitUI();
        }

        #region Localizations

        /// <summary>
        /// Each localized property calls API.Localize with a token and an English fallback on every
        /// read, so nothing is cached here. Values built once, such as the gender list and the
        /// terms spans in InitUI, keep whatever text was current when they were built.
        /// </summary>
        public string Text_Apple_Login_Title => API.Localize(I18NToken.Registration_Apple_Login_Message, "Action Required");
        public string Text_Apple_Login_Message => API.Localize(I18NToken.Registration_Apple_Login_Message, "We noticed you're using your Apple ID to sign up. In order to provide the best experience, we will need your active email address.");
        public string Text_Apple_Login_Message_Button_Text => API.Localize(I18NToken.Profile_Complete_Button_Text, "Got it");

        // Page one
        public string Text_Title_Page_One => API.Localize(I18NToken.Registration_Page_One_H1, "Hi! Let’s get to know you.");

        //Page Two
        public string Text_Title_Page_Two => API.Localize(I18NToken.Registration_Page_Two_H1, "Tell us about yourself");

        //Page Three
        public string Text_Title_Page_Three => API.Localize(I18NToken.Registration_Page_Three_H1, "Almost done...");

        //Generics
        public string Text_Body_Page_One => RegisterInput.apple_sign_in != null ? API.Localize(I18NToken.Registration_Page_One_Body_Apple, "Please make sure this info is correct.") : API.Localize(I18NToken.Registration_Page_One_Body, "Please make sure this info is correct. When you earn rewards, we will send gift cards to the email address below.");
        /// <summary>
        /// The minimum age named in this text must agree with the 13 years subtracted for
        /// BirthdayMax in InitUI, or the message and the enforced limit will differ.
        /// </summary>
        public string Text_Body_Page_Two => API.Localize(I18NToken.Registration_Page_Two_Body, "Your birthday and gender will help us personalize your experience. You must be at least 13 years old to use Obvetix.");
        public string Text_Body_Page_Three => API.Localize(I18NToken.Registration_Page_Three_Body, "Your city and state help us match relevant questions to your location.");

        public string Text_Next_Button => API.Localize(I18NToken.Registration_Next_Button, "Next");
        public string Text_Finish_Button => API.Localize(I18NToken.Registration_Finish_Button, "Finish");

        //Errors
        public string Text_Facebook_Error_Title => API.Localize(I18NToken.RegistrationPage_Facebook_Error_Title, "Facebook Error");
        public string Text_Facebook_Error_Generic => API.Localize(I18NToken.RegistrationPage_Facebook_Error_Generic, "A problem occurred while communicating with Facebook");

        // Selection ViewModel
        public string Text_Registration_Selection_H1 => API.Localize(I18NToken.Registration_Selection_H1, "Welcome to Obvetix.");
        public string Text_Registration_Selection_H2 => API.Localize(I18NToken.Registration_Selection_H2, "Lets create your account.");
        public string Text_Registration_Selection_Email_Button => API.Localize(I18NToken.Registration_Selection_Email_Button, "Join with email");
        public string Text_Registration_Selection_Footer => API.Localize(I18NToken.Registration_Selection_Footer, "Already signed up?");
        public string Text_Registration_Selection_Footer_Button => API.Localize(I18NToken.Registration_Selection_Footer_Button, "Log in");

        public string Text_Registration_H1 => API.Localize(I18NToken.Registration_H1, "Create your account");
        public string Text_Registration_H2 => API.Localize(I18NToken.Registration_H2, "Your personal info");
        public string Text_Registration_Summary => API.Localize(I18NToken.Registration_Summary, "This information is required to verify your identity. All information is encrypted at rest and in transit.");
        public string Text_Registration_Profile => API.Localize(I18NToken.Registration_Profile, "Your profile");
        /// <summary>
        /// Format strings: the {0} in this and the next text, and in
        /// Text_Registration_YouMustAcceptFormat, is filled by the caller; with the English
        /// fallback, passing State gives You Must Select A State.
        /// </summary>
        public string Text_Registration_Must_Select_A => API.Localize(I18NToken.Registration_MustSelectA, "You Must Select A {0}");
        public string Text_Registration_Error_Loading_Format => API.Localize(I18NToken.Registration_ErrorLoadingFormat, "Error Loading Data For {0}");
        public string Text_Registration_FirstName => API.Localize(I18NToken.Registration_FirstName, "First Name");
        public string Text_Registration_FirstName_Placeholder => API.Localize(I18NToken.Registration_FirstName_Placeholder, "Your first name");
        public string Text_FirstName_ErrorMessage => API.Localize(I18NToken.Registration_FirstName_ErrorMessage, "Please enter your first name");
        public string Text_Registration_LastName => API.Localize(I18NToken.Registration_LastName, "Last Name");
        public string Text_Registration_LastName_Placeholder => API.Localize(I18NToken.Registration_LastName_Placeholder, "Your last name");
        public string Text_LastName_ErrorMessage => API.Localize(I18NToken.Registration_LastName_ErrorMessage, "Please enter your last name");
        public string Text_Registration_Email => API.Localize(I18NToken.Registration_Email, "Email");
        public string Text_Registration_Email_Placeholder => API.Localize(I18NToken.Registration_Email_Placeholder, "Your email");
        public string Text_Email_ErrorMessage => API.Localize(I18NToken.Registration_Email_ErrorMessage, "Please enter your email");
        public string Text_Registration_Password_Title => API.Localize(I18NToken.Registration_Password_Title, "Create Password");
        public string Text_Registration_Password_Summary => API.Localize(I18NToken.Registration_Password_Summary, "Secure passwords are at least 8 characters long and include numbers, symbols, and at least one upper case letter.");
        public string Text_Registration_Password => API.Localize(I18NToken.Registration_Password, "Password");
        public string Text_Registration_Password_Placeholder => API.Localize(I18NToken.Registration_Password_Placeholder, "Password");
        public string Text_Registration_Handle => API.Localize(I18NToken.Registration_Handle, "Handle");
        public string Text_Registration_Handle_Placeholder => API.Localize(I18NToken.Registration_Handle_Placeholder, "@handle");
        public string Text_Registration_Gender => API.Localize(I18NToken.Registration_Gender, "Gender");
        public string Text_Registration_Gender_Label => API.Localize(I18NToken.Registration_Gender_Label, "Your gender");
        public string Text_Registration_Gender_Placeholder => API.Localize(I18NToken.Registration_Gender_Placeholder, "Your gender preference (optional)");
        public string Text_Registration_LearnWhy_Gender_Text => API.Localize(I18NToken.Registration_LearnWhy_Gender_Text, "Learn why we only have two options for gender");
        public string Text_Registration_Gender_Popup_Title_Text => API.Localize(I18NToken.Registration_Gender_Popup_Title_Text, "Why do we only have two gender options?");
        public string Text_Registration_Gender_Popup_Body_Text => API.Localize(I18NToken.Registration_Gender_Popup_Body_Text, "We require this field based on the relationships we have with our clients and how our systems are maintained. If your gender is not represented in the available selection, you are more than welcome to skip this question.");
        public string Text_Registration_Gender_Popup_Button_Text => API.Localize(I18NToken.Generic_Okay, "Okay");
        /// <summary>
        /// The three gender texts are also the GenderItemSource entries, and
        /// AttemptRegisterUserAsync maps the chosen Gender back by string comparison against these
        /// same properties, so the list and the mapping must come from the same localized values.
        /// </summary>
        public string Text_Registration_Gender_Select_Gender_Preference_Option => API.Localize(I18NToken.Registration_Gender_Dropdown_Selection_Text, "- Select Gender Preference -");
        public string Text_Registration_Gender_Male_Preference_Option => API.Localize(I18NToken.Registration_Gender_Male_Text, "Male");
        public string Text_Registration_Gender_Female_Preference_Option => API.Localize(I18NToken.Registration_Gender_Female_Text, "Female");
        public string Text_Registration_Gender_ErrorMessage => API.Localize(I18NToken.Registration_Gender_ErrorMessage, "Please select your gender");
        public string Text_Registration_Birthday => API.Localize(I18NToken.Registration_Birthday, "Birthday");
        public string Text_Registration_Birthday_Placeholder => API.Localize(I18NToken.Registration_Birthday_Placeholder, "Your birthday");
        public string Text_Registration_Birthday_ErrorMessage => API.Localize(I18NToken.Registration_Birthday_Error, "Please enter your birthday");
        public string Text_Registration_Birthday_MinAge_ErrorMessage => API.Localize(I18NToken.Registration_Birthday_MinAge_Error, "You must be at least 13 to register");
        public string Text_City => API.Localize(I18NToken.Registration_City, "City");
        public string Text_City_Placeholder => API.Localize(I18NToken.Registration_City_Placeholder, "City where you live");
        public string Text_City_ErrorMessage => API.Localize(I18NToken.Registration_City_ErrorMessage, "Please enter your city");
        public string Text_Zipcode => API.Localize(I18NToken.Registration_Zipcode, "Zip Code");
        public string Text_Zipcode_Placeholder => API.Localize(I18NToken.Registration_Zipcode_Placeholder, "Zip code");
        public string Text_Zipcode_ErrorMessage => API.Localize(I18NToken.Registration_Zipcode_ErrorMessage, "Please enter your zipcode");
        public string Text_Registration_Country => API.Localize(I18NToken.Registration_Country, "Country");
        public string Text_Registration_Country_Placeholder => API.Localize(I18NToken.Registration_Country_Placeholder, "Country");
        public string Text_Registration_State => API.Localize(I18NToken.Registration_State, "State");
        public string Text_Registration_State_Label => API.Localize(I18NToken.Registration_State_Label, "State");
        public string Text_Registration_State_Placeholder => API.Localize(I18NToken.Registration_State_Placeholder, "Select state");
        public string Text_State_ErrorMessage => API.Localize(I18NToken.Registration_State_ErrorMessage, "Please select your state");
        public string Text_Registration_PostalCode => API.Localize(I18NToken.Registration_PostalCode, "Postal Code");
        public string Text_Registration_PostalCode_Placeholder => API.Localize(I18NToken.Registration_PostalCode_Placeholder, "Postal Code");
        public string Text_Registration_Location => API.Localize(I18NToken.Registration_Location, "Location Info");
        public string Text_Registration_Agree_Title => API.Localize(I18NToken.Registration_Agree_Title, "Agree to terms");
        public string Text_Registration_Agree_ShortName => API.Localize(I18NToken.Registration_Agree_ShortName, "Terms and privacy");
        public string Text_PrivacyPolicyTitle => API.Localize(I18NToken.MenuPage_PrivacyPolicy, "Privacy Policy");
        public string Text_TermsOfServiceTitle => API.Localize(I18NToken.MenuPage_TermsOfService, "Terms Of Service");
        public string Text_Registration_Agree_Summary_TermsOfService => API.Localize(I18NToken.Registration_Agree_Summary_TermsOfService, "Terms Of Service");
        public string Text_Registration_Agree_Summary_PrivacyPolicy => API.Localize(I18NToken.Registration_Agree_Summary_PrivacyPolicy, "Privacy Policy");
        public string Text_Registration_Agree_Summary_Start => API.Localize(I18NToken.Registration_Agree_Summary_Start, "By signing up for Obvetix I agree to Obvetix's ");
        public string Text_Registration_Agree_Summary_And => API.Localize(I18NToken.Registration_Agree_SummaryAnd, " and ");
        public FormattedString Formatted_Text_Rgistration_Agree_Summary => "";
        public string Text_Registration_OptIn => API.Localize(I18NToken.Registration_OptIn, "Receive occasional updates?");
        public string Text_Registration_OptIn_Summary => API.Localize(I18NToken.Registration_OptIn_Summary, "Stay informed about new ways to earn points, new rewards, and product updates.");
        public string Text_Registration_Create_Account => API.Localize(I18NToken.Registration_CreateAccount, "Create Account");
        public string Text_Registration_YouMustAcceptFormat => API.Localize(I18NToken.Registration_YouMustAcceptFormat, "You Must Accept {0}");

        //Generic
        public string Text_Registration_Progress_Step_One => API.Localize(I18NToken.Registration_Progress_Step_One, "Step 1 of 3");
        public string Text_Registration_Progress_Step_Two => API.Localize(I18NToken.Registration_Progress_Step_Two, "Step 2 of 3");
        public string Text_Registration_Progress_Step_Three => API.Localize(I18NToken.Registration_Progress_Step_Three, "Step 3 of 3");

        //Form Errors
        public string Text_Form_Error_Title_Terms => API.Localize(I18NToken.Registration_Error_Title_Terms, "Please agree to terms");
        public string Text_Form_Error_Body_Terms => API.Localize(I18NToken.Registration_Error_Body_Terms, "You must agree to Obvetix's Terms and Privacy Policy in order to finish account activation.");
        public string Text_Terms_ErrorMessage => API.Localize(I18NToken.Registration_Terms_ErrorMessage, "Please agree to terms");
        /// <summary>
        /// Becomes the state_long of the placeholder entry that InitUI and OnAppear put at index 0
        /// of StateItemSource; that entry's empty state_id is what ValidatePageThree rejects.
        /// </summary>
        public string Text_Select_State => API.Localize(I18NToken.Registration_Select_State, "- Select State -");

        #endregion

        #region Bindings

        /// <summary>
        /// Views for the three steps in step order; the position checks in this class treat
        /// CurrentPosition 0, 1 and 2 as steps one, two and three, matching this order.
        /// </summary>
        private List<ContentView> _registrationFragments;
        public List<ContentView> RegistrationFragments
        {
            get => _registrationFragments;
            set => SetProperty(ref _registrationFragments, value);
        }
        /// <summary>
        /// Seeded by the caller, possibly with name, email, password, a Facebook token or Apple
        /// sign-in data; AttemptRegisterUserAsync overwrites its form-backed fields and sends this
        /// same object to the SDK.
        /// </summary>
        public RegisterInput RegisterInput { get; set; }
        /// <summary>
        /// Binding path the state picker uses to label each item; InitUI sets it to state_long.
        /// </summary>
        private BindingBase _stateDisplayItem;
        public BindingBase StateDisplayItem
        {
            get => _stateDisplayItem;
            set => SetProperty(ref _stateDisplayItem, value);
        }
        /// <summary>
        /// Starts as a one-item list holding only the placeholder; OnAppear replaces it with the
        /// fetched states, placeholder first, and a count below 2 is the signal that a fetch is
        /// still needed.
        /// </summary>
        private List<StateProvience> _stateItemSource;
        public List<StateProvience> StateItemSource
        {
            get => _stateItemSource;
            set => SetProperty(ref _stateItemSource, value);
        }
        private string _titleText;
        public string TitleText
        {
            get => _titleText;
            set => SetProperty(ref _titleText, value);
        }
        private string _bodyText;
        public string BodyText
        {
            get => _bodyText;
            set => SetProperty(ref _bodyText, value);
        }
        /// <summary>
        /// Zero-based step index from 0 to 2. Every step change goes through this value, and the
        /// CurrentPosition case of OnPropertyChanged then hides the Android keyboard, redraws
        /// progress and button visuals and logs the screen view.
        /// </summary>
        private int _currentPosition;
        public int CurrentPosition
        {
            get => _currentPosition;
            set => SetProperty(ref _currentPosition, value);
        }
        /// <summary>
        /// Progress bar bounds from CreateRectangle: x and y of 0, height 1, and a width of 0.33,
        /// 0.66 or 1 for steps one to three.
        /// </summary>
        private Rectangle _currentProgress;
        public Rectangle CurrentProgress
        {
            get => _currentProgress;
            set => SetProperty(ref _currentProgress, value);
        }
        private string _progressLabelText;
        public string ProgressLabelText
        {
            get => _progressLabelText;
            set => SetProperty(ref _progressLabelText, value);
        }
        private string _nextButtonText;
        public string NextButtonText
        {
            get => _nextButtonText;
            set => SetProperty(ref _nextButtonText, value);
        }
        /// <summary>
        /// Set to 300 on steps one and two and to 3000 on step three by
        /// ApplyPositionChangedVisuals.
        /// </summary>
        private int _nextButtonTimer;
        public int NextButtonTimer
        {
            get => _nextButtonTimer;
            set => SetProperty(ref _nextButtonTimer, value);
        }
        private Color _nextButtonBackgroundColor;
        public Color NextButtonBackgroundColor
        {
            get => _nextButtonBackgroundColor;
            set => SetProperty(ref _nextButtonBackgroundColor, value);
        }
        private Color _nextButtonTextColor;
        public Color NextButtonTextColor
        {
            get => _nextButtonTextColor;
            set => SetProperty(ref _nextButtonTextColor, value);
        }

        // Pages One and Two
        private string _firstName;
        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }
        private bool _isFirstNameErrorVisible;
        public bool IsFirstNameErrorVisible
        {
            get => _isFirstNameErrorVisible;
            set => SetProperty(ref _isFirstNameErrorVisible, value);
        }
        private bool _hasFirstNameBeenTouched;
        public bool HasFirstNameBeenTouched
        {
            get => _hasFirstNameBeenTouched;
            set => SetProperty(ref _hasFirstNameBeenTouched, value);
        }
        /// <summary>
        /// ValidatePageOne requires this flag, and the matching ones for last name and email, along
        /// with non-empty text; this file reads these validity flags but does not assign them
        /// itself.
        /// </summary>
        private bool _isFirstNameValid;
        public bool IsFirstNameValid
        {
            get => _isFirstNameValid;
            set => SetProperty(ref _isFirstNameValid, value);
        }
        private string _lastName;
        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }
        private bool _isLastNameErrorVisible;
        public bool IsLastNameErrorVisible
        {
            get => _isLastNameErrorVisible;
            set => SetProperty(ref _isLastNameErrorVisible, value);
        }
        private bool _hasLastNameBeenTouched;
        public bool HasLastNameBeenTouched
        {
            get => _hasLastNameBeenTouched;
            set => SetProperty(ref _hasLastNameBeenTouched, value);
        }
        private bool _isLastNameValid;
        public bool IsLastNameValid
        {
            get => _isLastNameValid;
            set => SetProperty(ref _isLastNameValid, value);
        }
        private string _email;
        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }
        private bool _isEmailValid;
        public bool IsEmailValid
        {
            get => _isEmailValid;
            set => SetProperty(ref _isEmailValid, value);
        }
        private bool _isEmailErrorVisible;
        public bool IsEmailErrorVisible
        {
            get => _isEmailErrorVisible;
            set => SetProperty(ref _isEmailErrorVisible, value);
        }
        /// <summary>
        /// The email entry is hidden for Apple sign-in users. If RegisterInput is null, the
        /// expression compares null with null, gives true and shows the field.
        /// </summary>
        public bool IsEmailVisible => RegisterInput?.apple_sign_in == null;
        /// <summary>
        /// Nullable so an untouched picker differs from a chosen date. Lifted comparisons against
        /// BirthdayMin and BirthdayMax are false for null, so a null birthday never trips the range
        /// checks and only IsBirthdayValid can reject it.
        /// </summary>
        private DateTime? _birthday;
        public DateTime? Birthday
        {
            get => _birthday;
            set => SetProperty(ref _birthday, value);
        }
        private bool _isBirthdayValid;
        public bool IsBirthdayValid
        {
            get => _isBirthdayValid;
            set => SetProperty(ref _isBirthdayValid, value);
        }
        private string _gender;
        public string Gender
        {
            get => _gender;
            set => SetProperty(ref _gender, value);
        }
        private bool _isGenderErrorVisible;
        public bool IsGenderErrorVisible
        {
            get => _isGenderErrorVisible;
            set => SetProperty(ref _isGenderErrorVisible, value);
        }
        /// <summary>
        /// Lower bound of the birthday range: 120 years before the moment InitUI ran, time of day
        /// included.
        /// </summary>
        private DateTime _birthdayMin;
        public DateTime BirthdayMin
        {
            get => _birthdayMin;
            set => SetProperty(ref _birthdayMin, value);
        }
        private bool _isBirthdayMaxErrorVisible;
        public bool IsBirthdayMaxErrorVisible
        {
            get => _isBirthdayMaxErrorVisible;
            set => SetProperty(ref _isBirthdayMaxErrorVisible, value);
        }
        /// <summary>
        /// Upper bound of the birthday range: midnight of today's date 13 years back, as of InitUI.
        /// A later birthday means the user is under 13. The bound is computed once, so a view model
        /// left open past midnight keeps the earlier day.
        /// </summary>
        private DateTime _birthdayMax;
        public DateTime BirthdayMax
        {
            get => _birthdayMax;
            set => SetProperty(ref _birthdayMax, value);
        }

        // Page Three
        private string _city;
        public string City
        {
            get => _city;
            set => SetProperty(ref _city, value);
        }
        private bool _isCityErrorVisible;
        public bool IsCityErrorVisible
        {
            get => _isCityErrorVisible;
            set => SetProperty(ref _isCityErrorVisible, value);
        }
        /// <summary>
        /// Chosen state. The placeholder item counts as no selection because its state_id is empty,
        /// which ValidatePageThree checks in addition to null.
        /// </summary>
        private StateProvience _stateSelectedItem;
        public StateProvience StateSelectedItem
        {
            get => _stateSelectedItem;
            set => SetProperty(ref _stateSelectedItem, value);
        }
        private bool _hasStateError;
        public bool HasStateError
        {
            get => _hasStateError;
            set => SetProperty(ref _hasStateError, value);
        }
        /// <summary>
        /// A plain property with no change notification; ApplyCustomErrorsForState reads this flag,
        /// not StateSelectedItem, to decide whether the forced state error shows.
        /// </summary>
        public bool IsStateSelected { get; set; }
        private string _zipcode;
        public string Zipcode
        {
            get => _zipcode;
            set => SetProperty(ref _zipcode, value);
        }
        private bool _isZipcodeErrorVisible;
        public bool IsZipcodeErrorVisible
        {
            get => _isZipcodeErrorVisible;
            set => SetProperty(ref _isZipcodeErrorVisible, value);
        }
        private bool _isZipcodeValid;
        public bool IsZipcodeValid
        {
            get => _isZipcodeValid;
            set => SetProperty(ref _isZipcodeValid, value);
        }
        /// <summary>
        /// Terms acceptance, flipped by OnAcceptedTapped and cleared whenever the IsPageThreeValid
        /// case of OnPropertyChanged runs; NavigateNext will not submit without it.
        /// </summary>
        private bool _hasAcceptedTerms;
        public bool HasAcceptedTerms
        {
            get => _hasAcceptedTerms;
            set => SetProperty(ref _hasAcceptedTerms, value);
        }
        /// <summary>
        /// Look of the terms checkbox, one of off_enabled, off_disabled, on_enabled or error, kept
        /// in step with HasAcceptedTerms and page-three validity.
        /// </summary>
        private CheckBoxState _termsCheckboxState;
        public CheckBoxState TermsCheckboxState
        {
            get => _termsCheckboxState;
            set => SetProperty(ref _termsCheckboxState, value);
        }
        private bool _isTermsErrorVisible;
        public bool IsTermsErrorVisible
        {
            get => _isTermsErrorVisible;
            set => SetProperty(ref _isTermsErrorVisible, value);
        }

        //Hidden
        public string Password { get; set; }

        //Validators
        private bool _isPageOneValid;
        /// <summary>
        /// Bound validity flags. IsPageThreeValid is recomputed on City, StateSelectedItem and
        /// Zipcode changes, while NavigateNext calls the Validate methods directly instead of
        /// reading these flags.
        /// </summary>
        public bool IsPageOneValid
        {
            get => _isPageOneValid;
            set => SetProperty(ref _isPageOneValid, value);
        }
        private bool _isPageTwoValid;
        public bool IsPageTwoValid
        {
            get => _isPageTwoValid;
            set => SetProperty(ref _isPageTwoValid, value);
        }
        private bool _isPageThreeValid;
        public bool IsPageThreeValid
        {
            get => _isPageThreeValid;
            set => SetProperty(ref _isPageThreeValid, value);
        }

        /// <summary>
        /// True from just after the loading popup is pushed until AttemptRegisterUserAsync ends;
        /// while it is set, ApplyNextButtonVisual greys the step-three button.
        /// </summary>
        private bool _isSubmitting;
        public bool IsSubmitting
        {
            get => _isSubmitting;
            set => SetProperty(ref _isSubmitting, value);
        }

        /// <summary>
        /// Terms sentence made of four spans, two of them tappable, built once in InitUI.
        /// </summary>
        private FormattedString _termsAgreeString;
        public FormattedString TermsAgreeString
        {
            get => _termsAgreeString;
            set => SetProperty(ref _termsAgreeString, value);
        }
        /// <summary>
        /// Opacity of a scroll shadow: 0 when page one sits at the top and 0.25 once it has
        /// scrolled, driven by ScrollPageOneValue.
        /// </summary>
        private double _scrollShadowOpacity;
        public double ScrollShadowOpacity
        {
            get => _scrollShadowOpacity;
            set => SetProperty(ref _scrollShadowOpacity, value);
        }

        /// <summary>
        /// Scroll offset reported for page one; its change handler rounds it to an integer before
        /// choosing the shadow opacity.
        /// </summary>
        private double _scrollPageOneValue;
        public double ScrollPageOneValue
        {
            get => _scrollPageOneValue;
            set => SetProperty(ref _scrollPageOneValue, value);
        }
        /// <summary>
        /// Three entries in fixed order: placeholder, male, female.
        /// </summary>
        private List<string> _genderItemSource;
        public List<string> GenderItemSource
        {
            get => _genderItemSource;
            set => SetProperty(ref _genderItemSource, value);
        }

        #endregion

        #region Life Cycle

        /// <summary>
        /// The work is handed to ExecuteMethodAsync and the returned value is discarded, so the
        /// Apple popup and the state fetch may finish after this override has returned.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethodAsync(
                "OnAppear",
                async () =>
                {
                    base.OnAppear();
                    // Lets the view resize with the on-screen keyboard while this page shows;
                    // OnDisappear passes false to undo it, so the two calls must stay paired.
                    API.ViewPlatform.ToggleViewResizeWithKeyboard(true);

                    // Apple sign-in can arrive without an email, and only that combination shows
                    // the popup telling the user an email address is needed.
                    if (RegisterInput.apple_sign_in != null && string.IsNullOrEmpty(RegisterInput.email))
                    {
                        await PopupNavigation.Instance.PushAsync(
                            new InformationPopup(
                                Text_Apple_Login_Title,
                                Text_Apple_Login_Message,
                                Text_Apple_Login_Message_Button_Text));
                    }

                    // fetch states for picker
                    if (StateItemSource == null || StateItemSource.Count < 2)
                    {
                        // A null result leaves the current list, normally just the placeholder, in
                        // place; the count then stays under 2 and the next appearance tries again.
                        var states = await API.Application.FetchStatesAsync(true);
                        if (states != null)
                        {
                            // The placeholder goes in at index 0 so the picker starts on the
                            // prompt, and its empty state_id keeps ValidatePageThree false until a
                            // real state is chosen. Fifty fetched states become 51 items here.
                            var defState = new StateProvience() { state_long = Text_Select_State, state_id = string.Empty };
                            states.Insert(0, defState);
                            StateItemSource = states;
                        }
                    }
                });
        }

        /// <summary>
        /// Reverses the keyboard resize toggle that OnAppear turned on.
        /// </summary>
        public override void OnDisappear()
        {
            ExecuteMethod("OnDisappear", () =>
            {
                base.OnDisappear();
                API.ViewPlatform.ToggleViewResizeWithKeyboard(false);
            });
        }

        #endregion

        #region Initialization and Validation

        /// <summary>
        /// Prepares the form before first display in this order: button colors, the terms spans
        /// that capture the privacy and terms commands, the step-one visuals through the
        /// CurrentPosition notification, prefilled fields from RegisterInput, gender, state and
        /// birthday settings, and last the three fragments, which bind to properties that are
        /// already set.
        /// </summary>
        protected void InitUI()
        {
            ExecuteMethod("InitUI", () =>
            {
                NextButtonTextColor = Color.White;
                NextButtonBackgroundColor = Color.FromHex("#3958FF");
                // The agreement text is built from four spans: a white lead-in, a grey bold
                // privacy link, a white joiner and a grey bold terms link.
                var formatString = new FormattedString();
                formatString.Spans.Add(new Span
                {
                    FontFamily = "QuicksandMedium",
                    FontSize = 16,
                    TextColor = Color.White,
                    Text = Text_Registration_Agree_Summary_Start
                });
                formatString.Spans.Add(new Span
                {
                    FontFamily = "QuicksandMedium",
                    FontSize = 16,
                    TextColor = Color.FromHex("#ACACAC"),
                    FontAttributes = FontAttributes.Bold,
                    Text = Text_Registration_Agree_Summary_PrivacyPolicy
                });
                // The tap recognizer goes on the last span in the list, the privacy span just
                // added, so tapping it runs ViewPrivacyPolicyCommand. The same pattern below puts
                // the terms command on the fourth span, so inserting a span between an Add and its
                // recognizer would attach the gesture to the wrong text.
                formatString.Spans[formatString.Spans.Count - 1].GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = ViewPrivacyPolicyCommand
                });
                formatString.Spans.Add(new Span
                {
                    FontFamily = "QuicksandMedium",
                    FontSize = 16,
                    TextColor = Color.White,
                    Text = Text_Registration_Agree_Summary_And
                });
                formatString.Spans.Add(new Span
                {
                    FontFamily = "QuicksandMedium",
                    FontSize = 16,
                    TextColor = Color.FromHex("#ACACAC"),
                    FontAttributes = FontAttributes.Bold,
                    Text = Text_Registration_Agree_Summary_TermsOfService
                });
                formatString.Spans[formatString.Spans.Count - 1].GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = ViewTermsOfServiceCommand
                });
                TermsAgreeString = formatString;
                CurrentPosition = 0;
                // Raising the notification directly runs the CurrentPosition case of
                // OnPropertyChanged. That sets the step-one progress, label, timer and button look
                // and logs the Step 1 screen view, even though 0 is the value a new instance
                // already holds.
                OnPropertyChanged("CurrentPosition");
                AssignRegisterInput();

                GenderItemSource = new List<string>
                {
                    Text_Registration_Gender_Select_Gender_Preference_Option,
                    Text_Registration_Gender_Male_Preference_Option,
                    Text_Registration_Gender_Female_Preference_Option
                };

                // The picker shows each StateProvience by its state_long text.
                StateDisplayItem = new Binding("state_long");

                TermsCheckboxState = CheckBoxState.off_enabled;

                // Birthday range: at most 120 years back and at least 13 years back. A birthday
                // exactly 13 years before today equals BirthdayMax and passes, while one a day
                // later is greater and fails both ValidatePageTwo and the forced birthday check.
                BirthdayMin = DateTime.Now.AddYears(-120);
                BirthdayMax = DateTime.Now.Date.AddYears(-13);

                // Seeds the picker with only the placeholder so it has an item before OnAppear's
                // fetch; this count of 1 is what makes OnAppear fetch.
                var defState = new StateProvience() { state_long = Text_Select_State, state_id = string.Empty };
                StateItemSource = new List<StateProvience>() { defState };

                // All three fragments share this instance as BindingContext, so values entered on
                // one step stay put when CurrentPosition moves away and back.
                RegistrationFragments = new List<ContentView>
                {
                    new RegistrationOneFragment
                    {
                        BindingContext = this
                    },
                    new RegistrationTwoFragment
                    {
                        BindingContext = this
                    },
                    new RegistrationThreeFragment
                    {
                        BindingContext = this
                    }
                };
            });
        }

        /// <summary>
        /// Copies only non-empty values from RegisterInput, so a null or empty source field leaves
        /// the form property at its default. Password has no visible field and is only held here.
        /// </summary>
        protected void AssignRegisterInput()
        {
            ExecuteMethod("AssignRegisterInput", () =>
            {
                if (!string.IsNullOrEmpty(RegisterInput.email))
                {
                    Email = RegisterInput.email;
                }
                if (!string.IsNullOrEmpty(RegisterInput.last_name))
                {
                    LastName = RegisterInput.last_name;
                }
                if (!string.IsNullOrEmpty(RegisterInput.first_name))
                {
                    FirstName = RegisterInput.first_name;
                }
                if (!string.IsNullOrEmpty(RegisterInput.password))
                {
                    Password = RegisterInput.password;
                }
            });
        }

        /// <summary>
        /// Builds progress bar bounds in which only the width varies; ApplyPositionChangedVisuals
        /// passes 0.33, 0.66 or 1.
        /// </summary>
        protected Rectangle CreateRectangle(double rectangleLength)
        {
            return ExecuteFunction("CreateRectangle", () =>
            {
                return new Rectangle(
                    0,
                    0,
                    rectangleLength,
                    1);
            });
        }

        /// <summary>
        /// Maps the step index to the progress label, the bar width and NextButtonTimer, then
        /// always refreshes the button. A position outside 0 to 2 changes none of the three and
        /// only reaches ApplyNextButtonVisual.
        /// </summary>
        protected void ApplyPositionChangedVisuals()
        {
            ExecuteMethod("ApplyPositionChangedVisuals", () =>
            {
                if (CurrentPosition == 0)
                {
                    ProgressLabelText = Text_Registration_Progress_Step_One;
                    CurrentProgress = CreateRectangle(0.33);
                    NextButtonTimer = 300;
                }
                else if (CurrentPosition == 1)
                {
                    ProgressLabelText = Text_Registration_Progress_Step_Two;
                    CurrentProgress = CreateRectangle(0.66);
                    NextButtonTimer = 300;
                }
                else if (CurrentPosition == 2)
                {
                    ProgressLabelText = Text_Registration_Progress_Step_Three;
                    CurrentProgress = CreateRectangle(1);
                    NextButtonTimer = 3000;
                }
                ApplyNextButtonVisual();
            });
        }

        /// <summary>
        /// Steps one and two show Next in blue. Step three shows Finish, blue while idle and greyed
        /// while IsSubmitting is true. Any other position leaves the button as it was.
        /// </summary>
        protected void ApplyNextButtonVisual()
        {
            ExecuteMethod("ApplyNextButtonVisual", () =>
            {
                if (CurrentPosition == 0)
                {
                    NextButtonText = Text_Next_Button;
                    NextButtonBackgroundColor = Color.FromHex("#3958FF");
                    NextButtonTextColor = Color.FromHex("#FFFFFF");
                }
                if (CurrentPosition == 1)
                {
                    NextButtonText = Text_Next_Button;
                    NextButtonBackgroundColor = Color.FromHex("#3958FF");
                    NextButtonTextColor = Color.FromHex("#FFFFFF");
                }
                // This pair is the only one that also reads IsSubmitting, which is why
                // AttemptRegisterUserAsync calls this method right after changing IsSubmitting
                // rather than waiting for a notification.
                if (CurrentPosition == 2 && IsSubmitting == false)
                {
                    NextButtonText = Text_Finish_Button;
                    NextButtonBackgroundColor = Color.FromHex("#3958FF");
                    NextButtonTextColor = Color.FromHex("#FFFFFF");
                }
                else if (CurrentPosition == 2 && IsSubmitting == true)
                {
                    NextButtonText = Text_Finish_Button;
                    NextButtonBackgroundColor = Color.FromHex("#F3F3F3");
                    NextButtonTextColor = Color.FromHex("#BEBEBE");
                }
            });
        }

        /// <summary>
        /// Reacts to change notifications by name after the base handling. Editing a field clears
        /// its inline error, page-three edits recompute IsPageThreeValid, and position or scroll
        /// changes refresh visuals; other names fall to default. Setters called inside a case can
        /// raise notifications of their own, which run this method again for those names, for
        /// example City setting IsPageThreeValid.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            ExecuteMethod("OnPropertyChanged", () =>
            {
                base.OnPropertyChanged(propertyName);

                switch (propertyName)
                {
                    // Passing false hides the error as soon as the user edits. Errors show again
                    // only through the forced checks in the ApplyPage...Errors methods.
                    case "FirstName":
                        ApplyCustomErrorsForFirstName(false);
                        break;

                    case "LastName":
                        ApplyCustomErrorsForLastName(false);
                        break;

                    case "Email":
                        ApplyCustomErrorsForEmail(false);
                        break;

                    case "Birthday":
                        ApplyCustomErrorsForBirthday(false);
                        break;

                    // Page three counts as valid only when the fields pass and terms are already
                    // accepted. With City, state and zip all filled but terms unchecked,
                    // IsPageThreeValid is set to false.
                    case "City":
                        {
                            ApplyCustomErrorsForCity(false);
                            if (ValidatePageThree() && HasAcceptedTerms)
                            {
                                IsPageThreeValid = true;
                            }
                            else
                            {
                                IsPageThreeValid = false;
                            }
                        }
                        break;

                    case "StateSelectedItem":
                        {
                            ApplyCustomErrorsForState(false);
                            if (ValidatePageThree() && HasAcceptedTerms)
                            {
                                IsPageThreeValid = true;
                            }
                            else
                            {
                                IsPageThreeValid = false;
                            }
                        }
                        break;

                    case "Zipcode":
                        {
                            ApplyCustomErrorsForZipcode(false);
                            if (ValidatePageThree() && HasAcceptedTerms)
                            {
                                IsPageThreeValid = true;
                            }
                            else
                            {
                                IsPageThreeValid = false;
                            }
                        }
                        break;

                    // Each run of this case clears acceptance and resets the checkbox, enabled
                    // when the page is valid and disabled when it is not, so the terms box has to
                    // be ticked again after any page-three change that reaches here.
                    case "IsPageThreeValid":
                        {
                            ApplyNextButtonVisual();

                            //Uncheck and reset terms when user page three validation changes
                            HasAcceptedTerms = false;
                            if (IsPageThreeValid)
                            {
                                TermsCheckboxState = CheckBoxState.off_enabled;
                            }
                            else
                            {
                                TermsCheckboxState = CheckBoxState.off_disabled;
                            }
                        }
                        break;

                    // On Android the keyboard is hidden and focus cleared before the new step's
                    // visuals apply; the null-conditional skips this when no IKeyboardHelper is
                    // registered.
                    case "CurrentPosition":
                        {
                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                var kbhelper = DependencyService.Get<IKeyboardHelper>();
                                kbhelper?.HideKeyboardAndUnfocus();
                            }
                            ApplyPositionChangedVisuals();
                            // Both analytics services log Registration Step 1, 2 or 3, which is
                            // the zero-based position plus one.
                            if (CurrentPosition == 0)
                            {
                                API.Analytics.TrackScreenView("Registration Step 1");
                                API.SegmentAnalytics.ScreenView("Registration Step 1");
                            }
                            else if (CurrentPosition == 1)
                            {
                                API.Analytics.TrackScreenView("Registration Step 2");
                                API.SegmentAnalytics.ScreenView("Registration Step 2");
                            }
                            else if (CurrentPosition == 2)
                            {
                                API.Analytics.TrackScreenView("Registration Step 3");
                                API.SegmentAnalytics.ScreenView("Registration Step 3");
                            }
                        }
                        break;

                    case "ScrollPageOneValue":
                        {
                            // Convert.ToInt32 rounds to the nearest integer, with halves going to
                            // even. So 0.4 and 0.5 both give 0 and clear the shadow, and 0.6 gives
                            // 1 and shows it at 0.25. A negative value, as from an overscroll
                            // bounce, matches neither branch and leaves the opacity unchanged.
                            var convertedScrollPageOneValue = Convert.ToInt32(ScrollPageOneValue);

                            if (convertedScrollPageOneValue == 0)
                            {
                                ScrollShadowOpacity = 0.0;
                            }

                            if (convertedScrollPageOneValue > 0)
                            {
                                ScrollShadowOpacity = 0.25;
                            }
                        }
                        break;

                    default:
                        break;
                }
            });
        }

        //Single Errors
        protected void ApplyCustomErrorsForFirstName(bool force)
        {
            // With force false, which every field-change notification passes, the error is hidden.
            // With force true, which the page error methods pass, it shows only for null or empty
            // text, so whitespace counts as filled.
            ExecuteMethod("ApplyCustomErrorsForFirstName", () =>
            {
                if (force)
                {
                    if (string.IsNullOrEmpty(FirstName))
                    {
                        IsFirstNameErrorVisible = true;
                    }
                    else
                    {
                        IsFirstNameErrorVisible = false;
                    }
                }
                else
                {
                    IsFirstNameErrorVisible = false;
                }
            });
        }

        /// <summary>
        /// Same hide-unless-forced rule as the first name, applied to LastName.
        /// </summary>
        protected void ApplyCustomErrorsForLastName(bool force)
        {
            ExecuteMethod("ApplyCustomErrorsForLastName", () =>
            {
                if (force)
                {
                    if (string.IsNullOrEmpty(LastName))
                    {
                        IsLastNameErrorVisible = true;
                    }
                    else
                    {
                        IsLastNameErrorVisible = false;
                    }
                }
                else
                {
                    IsLastNameErrorVisible = false;
                }
            });
        }

        /// <summary>
        /// The forced check looks only at emptiness, so a non-empty but malformed email hides the
        /// inline error here even when ValidatePageOne rejects it through IsEmailValid.
        /// </summary>
        protected void ApplyCustomErrorsForEmail(bool force)
        {
            ExecuteMethod("ApplyCustomErrorsForEmail", () =>
            {
                if (force)
                {
                    if (string.IsNullOrEmpty(Email))
                    {
                        IsEmailErrorVisible = true;
                    }
                    else
                    {
                        IsEmailErrorVisible = false;
                    }
                }
                else
                {
                    IsEmailErrorVisible = false;
                }
            });
        }

        protected void ApplyCustomErrorsForBirthday(bool force)
        {
            ExecuteMethod("ApplyCustomErrorsForBirthday", () =>
            {
                if (force)
                {
                    // Forced, this flags only a birthday after BirthdayMax, the under-13 case. A
                    // null Birthday compares false and shows no error, and a birthday before
                    // BirthdayMin is not flagged here even though ValidatePageTwo rejects it.
                    if (Birthday > BirthdayMax)
                    {
                        IsBirthdayMaxErrorVisible = true;
                    }
                    else
                    {
                        IsBirthdayMaxErrorVisible = false;
                    }
                }
                else
                {
                    IsBirthdayMaxErrorVisible = false;
                }
            });
        }

        protected void ApplyCustomErrorsForCity(bool force)
        {
            ExecuteMethod("ApplyCustomErrorsForCity", () =>
            {
                if (force)
                {
                    if (string.IsNullOrEmpty(City))
                    {
                        IsCityErrorVisible = true;
                    }
                    else
                    {
                        IsCityErrorVisible = false;
                    }
                }
                else
                {
                    IsCityErrorVisible = false;
                }
            });
        }

        protected void ApplyCustomErrorsForState(bool force)
        {
            ExecuteMethod("ApplyCustomErrorsForState", () =>
            {
                if (force)
                {
                    // The forced state error follows IsStateSelected, a flag this file reads but
                    // does not assign, rather than the picker's StateSelectedItem.
                    if (!IsStateSelected)
                    {
                        HasStateError = true;
                    }
                    else
                    {
                        HasStateError = false;
                    }
                }
                else
                {
                    HasStateError = false;
                }
            });
        }

        protected void ApplyCustomErrorsForZipcode(bool force)
        {
            // Same hide-unless-forced rule, on Zipcode emptiness only; IsZipcodeValid is not read
            // here.
            ExecuteMethod("ApplyCustomErrorsForZipcode", () =>
            {
                if (force)
                {
                    if (string.IsNullOrEmpty(Zipcode))
                    {
                        IsZipcodeErrorVisible = true;
                    }
                    else
                    {
                        IsZipcodeErrorVisible = false;
                    }
                }
                else
                {
                    IsZipcodeErrorVisible = false;
                }
            });
        }

        protected bool ValidatePageOne()
        {
            return ExecuteFunction("ValidatePageOne", () =>
            {
                // Each name and email field must be non-empty and have its validity flag set, and
                // the checks stop at the first failure. FirstName Ana with IsFirstNameValid false
                // returns false without looking at the other fields.
                if (String.IsNullOrEmpty(FirstName) || !IsFirstNameValid)
                {
                    return false;
                }

                if (String.IsNullOrEmpty(LastName) || !IsLastNameValid)
                {
                    return false;
                }

                if (String.IsNullOrEmpty(Email) || !IsEmailValid)
                {
                    return false;
                }

                return true;
            });
        }

        protected bool ValidatePageTwo()
        {
            return ExecuteFunction("ValidatePageTwo", () =>
            {
                // Rejects when IsBirthdayValid is false or the date lies outside BirthdayMin to
                // BirthdayMax. A null Birthday passes both range tests, so IsBirthdayValid alone
                // decides that case.
                if (!IsBirthdayValid || Birthday > BirthdayMax || Birthday < BirthdayMin)
                {
                    return false;
                }

                return true;
            });
        }

        protected bool ValidatePageThree()
        {
            return ExecuteFunction("ValidatePageThree", () =>
            {
                if (string.IsNullOrEmpty(City))
                {
                    return false;
                }
                // A null or empty state_id marks the placeholder or an unfilled item. A non-empty
                // value is later parsed as a Guid in AttemptRegisterUserAsync.
                if (StateSelectedItem == null || StateSelectedItem.state_id == null || StateSelectedItem.state_id == string.Empty)
                {
                    return false;
                }
                // The zip needs both text and IsZipcodeValid. Terms are not checked here, so
                // callers combine this result with HasAcceptedTerms.
                if (string.IsNullOrEmpty(Zipcode) || !IsZipcodeValid)
                {
                    return false;
                }

                return true;
            });
        }

        //Full Page Errors
        protected void ApplyPageOneErrors()
        {
            // Shows one alert for the page, then forces the per-field checks so that each empty
            // field shows its inline error.
            ExecuteMethod("ApplyPageOneErrors", () =>
            {
                API.Dialogs.Alert(
                    Text_Form_Error_Body,
                    Text_Form_Error_Title,
                    null);

                ApplyCustomErrorsForFirstName(true);
                ApplyCustomErrorsForLastName(true);
                ApplyCustomErrorsForEmail(true);
            });
        }

        protected void ApplyPageTwoErrors()
        {
            // Page two has only the birthday to force, so only the under-13 error can appear
            // inline here.
            ExecuteMethod("ApplyPageTwoErrors", () =>
            {
                API.Dialogs.Alert(
                    Text_Form_Error_Body,
                    Text_Form_Error_Title,
                    null);

                ApplyCustomErrorsForBirthday(true);
            });
        }

        protected void ApplyPageThreeErrors()
        {
            ExecuteMethod("ApplyPageThreeErrors", () =>
            {
                // When the fields pass and only terms are missing, a terms-specific alert appears
                // and the checkbox switches to its error state; any other failure gets the general
                // alert. The forced field checks run in both cases, so fields that are valid just
                // clear their errors.
                if (ValidatePageThree() && !HasAcceptedTerms)
                {
                    API.Dialogs.Alert(
                        Text_Form_Error_Body_Terms,
                        Text_Form_Error_Title_Terms,
                        null);
                    TermsCheckboxState = CheckBoxState.error;
                    IsTermsErrorVisible = true;
                }
                else
                {
                    API.Dialogs.Alert(
                        Text_Form_Error_Body,
                        Text_Form_Error_Title,
                        null);
                }

                ApplyCustomErrorsForCity(true);
                ApplyCustomErrorsForState(true);
                ApplyCustomErrorsForZipcode(true);
            });
        }

        /// <summary>
        /// Copies the form into RegisterInput and posts it through the SDK while a loading popup
        /// shows, then either completes sign-up or reports the failure. The finally block resets
        /// IsSubmitting and redraws the button, so every path through the try leaves the Finish
        /// button idle again.
        /// </summary>
        protected Task AttemptRegisterUserAsync()
        {
            return ExecuteMethodAsync("AttemptRegisterUserAsync", async () =>
            {
                //Update RegisterInput
                RegisterInput.first_name = FirstName;
                // A null Birthday becomes default(DateTime) here instead of failing, since
                // GetValueOrDefault is used.
                RegisterInput.last_name = LastName;
                RegisterInput.email = Email;
                RegisterInput.birthdate = Birthday.GetValueOrDefault();

                //Referral
                var referralToken = AppPreferencesUtility.GetReferralToken();
                // A stored referral token is attached only when present. It is cleared from
                // preferences only after a successful sign-up further down, so a failed attempt
                // keeps it for the next try.
                if (!String.IsNullOrEmpty(referralToken))
                {
                    RegisterInput.referral_token = referralToken;
                }

                //Generics
                if (String.IsNullOrEmpty(Gender) || Gender == Text_Registration_Gender_Select_Gender_Preference_Option)
                {
                    // An empty selection or the placeholder text maps to unknown, and only this
                    // branch sets tutorial_status. Any other text that is not the male option maps
                    // to female, so Gender must hold one of the GenderItemSource strings.
                    RegisterInput.gender = Norrotec.SDK.Models.Gender.unknown;
                    RegisterInput.tutorial_status = TutorialStatus.not_applicable;
                }
                else if (Gender == Text_Registration_Gender_Male_Preference_Option)
                {
                    RegisterInput.gender = Norrotec.SDK.Models.Gender.male;
                }
                else
                {
                    RegisterInput.gender = Norrotec.SDK.Models.Gender.female;
                }

                RegisterInput.city = City;
                // Parses the chosen state's id as a Guid. The placeholder cannot reach here
                // because NavigateNext requires ValidatePageThree first. This line runs before the
                // try block, so an exception from it is not handled by the catch below.
                RegisterInput.state_id = new Guid(StateSelectedItem.state_id);
                RegisterInput.zip_code = Zipcode;
                // Platform name, a space, then the OS version string from DeviceInfo.
                RegisterInput.device_os = $"{DeviceInfo.Platform} {DeviceInfo.VersionString}";

                // Declared outside the try so the catch can find the popup and remove it if it is
                // still showing.
                LoadingPopup loadingPopupModal = null;
                try
                {
                    loadingPopupModal = new LoadingPopup(string.Empty);
                    await PopupNavigation.Instance.PushAsync(
                        loadingPopupModal);
                    // IsSubmitting has no case in OnPropertyChanged, so the button is redrawn
                    // explicitly to grey it out.
                    IsSubmitting = true;
                    ApplyNextButtonVisual();

                    // ExecuteSDK hands the SDK instance to the lambda, and the RegisterInput sent
                    // is the same object filled above.
                    var result = await API.Application.ExecuteSDK(sdk =>
                    {
                        return sdk.ProtocolRegister.RegisterAsync(RegisterInput);
                    });

                    if (result.IsSuccess())
                    {
                        // The session starts before the success animation, and result.item is read
                        // again below for analytics and the user id.
                        API.Application.StartSession(result.item);
                        loadingPopupModal.AnimationState = LoadingAnimationState.success;
                        await loadingPopupModal.WaitForSuccessAnimationCompletionAsync();
                        await PopupNavigation.Instance.PopAsync();
                        IsSubmitting = false;

                        // Analytics reports facebook when a Facebook token is present and email
                        // otherwise, so Apple sign-ups count as email on this path; the error path
                        // below does tell apple apart.
                        if (String.IsNullOrEmpty(RegisterInput.facebook_access_token))
                        {
                            API.Analytics.SendAnalyticsForSignUpComplete(result.item, "email");
                        }
                        else
                        {
                            API.Analytics.SendAnalyticsForSignUpComplete(result.item, "facebook");
                        }

                        // userId is the string form of result.item.user_id and is shared by the
                        // SegmentAnalytics, BrazeAnalytics and AppCenter calls so all three use
                        // the same id.
                        var userId = result.item.user_id.ToString();
                        API.SegmentAnalytics.TrackSignedUp(userId);
                        var userProps = new Dictionary<string, object>
                        {
                            { "first_name", result.item.first_name },
                            { "last_name", result.item.last_name },
                            { "email", RegisterInput.email },
                            { "city", RegisterInput.city },
                            { "state", StateSelectedItem.state_long },
                            { "postal_code", RegisterInput.zip_code },
                            { "gender", RegisterInput.gender.ToString() },
                        };
                        // The birthdate is added only when set and is converted with
                        // ToUniversalTime, which treats a value of Unspecified kind as local time.
                        if (Birthday != null)
                        {
                            userProps.Add("birthdate", Birthday.Value.ToUniversalTime());
                        }
                        API.SegmentAnalytics.Identify(userId, userProps, true);
                        API.BrazeAnalytics.ChangeUser(userId);
                        Microsoft.AppCenter.AppCenter.SetUserId(userId);

                        // The stack is copied before the push so the loop below removes exactly
                        // the pages that existed beforehand, this registration page included, and
                        // leaves SMSVerificationPage on the stack.
                        var existingPages = Navigation.NavigationStack.ToList();
                        API.Application.StartSession(result.item);
                        // The verification page is pushed on top first, and only then are the
                        // older pages removed from beneath it.
                        await Navigation.PushAsync(new SMSVerificationPage());

                        //Referral gets cleared once the user has successfully signed up
                        AppPreferencesUtility.ClearReferralToken();

                        foreach (var existingPage in existingPages)
                        {
                            Navigation.RemovePage(existingPage);
                        }
                    }
                    else
                    {
                        // Failure path: the error animation plays and the popup is popped, so it
                        // is gone before the alert below appears.
                        loadingPopupModal.AnimationState = LoadingAnimationState.error;
                        await loadingPopupModal.WaitForErrorAnimationCompletionAsync();
                        await PopupNavigation.Instance.PopAsync();
                        IsSubmitting = false;

                        if (String.IsNullOrEmpty(RegisterInput.facebook_access_token))
                        {
                            API.Analytics.TrackEvent(
                                "register", "error", "email | message: " + result.message);
                        }
                        else
                        {
                            API.Analytics.TrackEvent(
                                "register", "error", "facebook | exception: " + result.message);
                        }

                        var errorMessage = String.Empty;
                        // Field errors take priority: each becomes key: value and they are joined
                        // by two spaces. Errors {email: taken, zip_code: invalid} give email:
                        // taken  zip_code: invalid. With no field errors the message comes from
                        // result.GetMessage, given Text_Generic_Error.
                        if (result.errors != null && result.errors.Count > 0)
                        {
                            errorMessage = String.Join("  ", result.errors.Select(x => String.Format("{0}: {1}", x.Key, x.Value)));
                        }
                        else
                        {
                            errorMessage = result.GetMessage(Text_Generic_Error);
                        }

                        var signUpErrorDict = new Dictionary<string, object>
                        {
                            { "error_source", ErrorSource.backend.ToString() },
                            { "error_message", errorMessage },
                            { "error_ui_message", errorMessage }
                        };
                        // Facebook is checked before Apple, so input carrying both is reported as
                        // facebook; with neither it stays email.
                        var method = AuthProvider.email;
                        if (!String.IsNullOrEmpty(RegisterInput.facebook_access_token))
                        {
                            method = AuthProvider.facebook;
                        }
                        else if (RegisterInput.apple_sign_in != null)
                        {
                            method = AuthProvider.apple;
                        }

                        signUpErrorDict.Add("method", method.ToString());
                        API.SegmentAnalytics.TrackEvent("Sign Up Error", signUpErrorDict);

                        API.Dialogs.Alert(
                            errorMessage,
                            Text_Generic_Error,
                            Text_Generic_Okay);
                    }
                }
                catch (Exception exception)
                {
                    IsSubmitting = false;
                    // The success or error branch may already have popped the popup before the
                    // exception, so it is removed only if it is still on the popup stack.
                    if (loadingPopupModal != null && PopupNavigation.Instance.PopupStack.Contains(loadingPopupModal))
                    {
                        await PopupNavigation.Instance.RemovePageAsync(loadingPopupModal);
                    }
                    // Unwraps aggregate layers so the logged error and the toast text come from
                    // the inner exception.
                    exception = exception.FirstNonAggregateException();

                    LogError(exception, "Register");

                    // When the exception marks the app as outdated, Outdated is called with an
                    // empty message before the error toast, which shows for 3 seconds.
                    if (CoreUtility.IsOutdated(exception).Item1)
                    {
                        API.Application.Outdated(string.Empty);
                    }

                    API.Dialogs.ErrorToast(Text_Generic_Error, exception.Message, TimeSpan.FromSeconds(3));
                }
                finally
                {
                    // Runs on every exit from the try, including success after navigation, so
                    // IsSubmitting ends false and the Finish button returns to its idle colors.
                    IsSubmitting = false;
                    ApplyNextButtonVisual();
                }
            });
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each command is created on first read and cached in its backing field, so bindings and
        /// the terms spans share one instance per command.
        /// </summary>
        public Command EmailEditorReturnCommand
        {
            get => _emailEditorReturnCommand ?? (_emailEditorReturnCommand = new Command(async () =>
                     await EmailEditorReturn()));
        }

        private Command _emailEditorReturnCommand;

        /// <summary>
        /// Pressing return in the email entry acts exactly like the Next button, running the same
        /// validation and step logic.
        /// </summary>
        private Task EmailEditorReturn()
        {
            return ExecuteMethodAsync("EmailEditorReturn", async () =>
            {
                await NavigateNext();
            });
        }

        public Command NavigateBackCommand
        {
            get => _navigateBackCommand ?? (_navigateBackCommand = new Command(async () =>
                     await NavigateBack()));
        }

        private Command _navigateBackCommand;

        /// <summary>
        /// On step one, Back leaves the flow: a Facebook session is signed out when a
        /// non-whitespace token came in, then the page pops. On later steps it moves back one step
        /// and keeps the values already entered.
        /// </summary>
        private Task NavigateBack()
        {
            return ExecuteMethodAsync("NavigateBack", async () =>
            {
                if (CurrentPosition == 0)
                {
                    if (!String.IsNullOrWhiteSpace(RegisterInput.facebook_access_token))
                    {
                        API.ViewPlatform.FacebookSignout();
                    }

                    await Navigation.PopAsync();
                }
                else
                {
                    CurrentPosition -= 1;
                }
            });
        }

        public Command ViewPrivacyPolicyCommand
        {
            get => _viewPrivacyPolicyCommand ?? (_viewPrivacyPolicyCommand = new Command(async () =>
                     await ViewPrivacyPolicy()));
        }

        private Command _viewPrivacyPolicyCommand;

        /// <summary>
        /// Opens UIConfig.privacy_url in an in-app web page titled with the localized privacy title
        /// and closed by a white arrow; the terms handler below does the same with
        /// UIConfig.terms_url.
        /// </summary>
        private Task ViewPrivacyPolicy()
        {
            return ExecuteMethodAsync("ViewPrivacyPolicy", async () =>
            {
                var menuHead = new MenuHead()
                {
                    PageTitle = Text_PrivacyPolicyTitle,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.arrow
                };
                await Navigation.PushAsync(new MenuWebPage(menuHead,
                    UIConfig.privacy_url,
                    "Privacy Policy"));
            });
        }

        public Command ViewTermsOfServiceCommand
        {
            get => _viewTermsOfServiceCommand ?? (_viewTermsOfServiceCommand = new Command(async () =>
                     await ViewTermsOfService()));
        }

        private Command _viewTermsOfServiceCommand;

        private Task ViewTermsOfService()
        {
            return ExecuteMethodAsync("ViewTermsOfService", async () =>
            {
                var menuHead = new MenuHead()
                {
                    PageTitle = Text_TermsOfServiceTitle,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.arrow
                };
                await Navigation.PushAsync(new MenuWebPage(menuHead,
                    UIConfig.terms_url,
                    "Terms Of Service"));
            });
        }

        public Command NavigateNextCommand
        {
            get => _navigateNextCommand ?? (_navigateNextCommand = new Command(async () =>
                     await NavigateNext()));
        }

        private Command _navigateNextCommand;

        /// <summary>
        /// Each step re-validates the earlier pages first and jumps back to the first one that
        /// fails, without alerts; on step three with a cleared last name, CurrentPosition becomes
        /// 0. Only the current page's failure shows an alert and inline errors. Submission happens
        /// only from step three with page three valid and terms accepted.
        /// </summary>
        protected Task NavigateNext()
        {
            return ExecuteMethodAsync("NavigateNext", async () =>
            {
                if (CurrentPosition == 0)
                {
                    if (ValidatePageOne())
                    {
                        CurrentPosition += 1;
                        return;
                    }

                    ApplyPageOneErrors();
                }
                else if (CurrentPosition == 1)
                {
                    if (!ValidatePageOne())
                    {
                        CurrentPosition = 0;
                        return;
                    }

                    if (ValidatePageTwo())
                    {
                        CurrentPosition += 1;
                        return;
                    }

                    ApplyPageTwoErrors();
                }
                else if (CurrentPosition == 2)
                {
                    if (!ValidatePageOne())
                    {
                        CurrentPosition = 0;
                        return;
                    }

                    if (!ValidatePageTwo())
                    {
                        CurrentPosition = 1;
                        return;
                    }

                    // Validation runs here directly rather than reading IsPageThreeValid, which is
                    // refreshed only on City, state and zip changes.
                    if (ValidatePageThree() && HasAcceptedTerms)
                    {
                        await AttemptRegisterUserAsync();
                        return;
                    }

                    ApplyPageThreeErrors();
                }
            });
        }

        public Command OnAcceptedTappedCommand
        {
            // Uses the plain Action overload because the toggle awaits nothing.
            get => _onAcceptedTappedCommand ?? (_onAcceptedTappedCommand = new Command(OnAcceptedTapped));
        }

        private Command _onAcceptedTappedCommand;

        /// <summary>
        /// Flips acceptance. Ticking clears the terms error. Unticking returns the box to
        /// off_enabled, even when the page was invalid and the box had been shown disabled.
        /// </summary>
        protected void OnAcceptedTapped()
        {
            ExecuteMethod("OnAcceptedTapped", () =>
            {
                HasAcceptedTerms = !HasAcceptedTerms;

                if (HasAcceptedTerms)
                {
                    TermsCheckboxState = CheckBoxState.on_enabled;
                    IsTermsErrorVisible = false;
                }
                else
                {
                    TermsCheckboxState = CheckBoxState.off_enabled;
                }
            });
        }

        public Command LearnWhyGenderCommand
        {
            get => _learnWhyGenderCommand ?? (_learnWhyGenderCommand = new Command(async () =>
                     await LearnWhyGender()));
        }

        private Command _learnWhyGenderCommand;

        /// <summary>
        /// Shows the gender explanation popup; the push task is returned as is, so
        /// ExecuteMethodAsync receives that task itself.
        /// </summary>
        protected Task LearnWhyGender()
        {
            return ExecuteMethodAsync("LearnWhyGender", () =>
            {
                return PopupNavigation.Instance.PushAsync(new InformationPopup(
                    Text_Registration_Gender_Popup_Title_Text,
                    Text_Registration_Gender_Popup_Body_Text,
                    Text_Registration_Gender_Popup_Button_Text));
            });
        }

        #endregion
    }
}
