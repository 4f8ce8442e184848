/*
 * Drives a two-step phone verification flow. Step 0 collects a mobile number and asks the server
 * to send a code, and step 1 collects that code and asks the server to confirm it.
 * NavigateNextCommand picks the step from CurrentPosition, checks the input, then calls the start
 * or complete request. The results set bindable flags, error messages and CurrentPosition for the
 * page to read. Progress is saved in app preferences (the sent flag, the number and the send
 * time), so a new instance resumes on step 1 with the countdown intact. A one-second timer counts
 * down until another code may be requested.
 */
using FFImageLoading.Transformations;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Controls.Animations;
using Norrotec.Native.Core;
using Norrotec.Native.Core.AppPreferences;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Norrotec.SDK;
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;

namespace Norrotec.Native.ViewModels
{
    public class SMSVerificationViewModel : BaseViewModel
    {
        #region Constructors

        /// <summary>
        /// InitUI runs at once, so saved progress is restored while the object is built. The
        /// started-verification preference is written again on every construction.
        /// </summary>
        public SMSVerificationViewModel(INavigation navigation)
            : base(nameof(SMSVerificationViewModel), navigation, string.Empty)
        {
            InitUI();
        }
        #region Localization Strings

        /// <summary>
        /// Each text property calls API.Localize on every read, passing the token and the English
        /// text to use as a fallback.
        /// </summary>
        public string Text_Next => API.Localize(I18NToken.Generic_Next, "Next");
        public string Text_Confirm => API.Localize(I18NToken.Generic_Confirm, "Confirm");

        public string Text_PageOne_Entry_Label_Text => API.Localize(I18NToken.SMS_Verification_Page_One_Entry_Label_Text, "Mobile number");
        public string Text_PageTwo_Entry_Label_Text => API.Localize(I18NToken.SMS_Verification_Page_Two_Entry_Label_Text, "Enter SMS Code");

        public string Text_PageOne_H1 => API.Localize(I18NToken.SMS_Verification_Page_One_H1, "Secure your account");
        public string Text_PageTwo_H1 => API.Localize(I18NToken.SMS_Verification_Page_Two_H1, "Confirm your number");

        public string Text_PageOne_Body => API.Localize(I18NToken.SMS_Verification_Page_One_Body, "Having your mobile number on file helps us protect your account.");
        /// <summary>
        /// The {0} slot is filled with the country code and the number with its spaces removed, for
        /// example "+1 5550100000".
        /// </summary>
        public string Text_PageTwo_Body => API.Localize(I18NToken.SMS_Verification_Page_Two_Body, "Please enter the SMS code we sent to {0}");

        public string Text_PageOne_SubTitle => API.Localize(I18NToken.SMS_Verification_Page_One_SubTitle, "When you are ready to redeem gift cards, this number will be used for confirmation.");
        public string Text_PageTwo_SubTitle => API.Localize(I18NToken.SMS_Verification_Page_Two_SubTitle, "Didn't get anything?");

        public string Text_PageTwo_Sub_New_Code => API.Localize(I18NToken.SMS_Verification_Page_Two_Send_New_Code, "Send a new code");
        /// <summary>
        /// The {0} slot receives the remaining wait as minutes and seconds, for example "01:05".
        /// </summary>
        public string Text_PageTwo_Resend_Code => API.Localize(I18NToken.SMS_Verification_Page_Two_Resend_Code, "Resend code in {0}");

        public string Text_EmptyPhoneNumber_ErrorMessage => API.Localize(I18NToken.SMS_Verification_PhoneNumber_ErrorMessage, "Please enter a valid U.S. mobile number.");
        public string Text_EmptyCode_ErrorMessage => API.Localize(I18NToken.SMS_Verification_EmptyCode_ErrorMessage, "Type your code above");
        public string Text_Verifying_Code => API.Localize(I18NToken.SMS_Verification_Verifying, "Verifying code...");

        public string Text_Signout => API.Localize(I18NToken.SMS_Verification_Signout, "Log out");

        #endregion Localization Strings

        #region Members

        private bool _canResendCode;
        private string _pageTwoBodyText;
        private FormattedString _pageTwoSubHeaderSendInText;
        private string _nextButtonText;
        /// <summary>
        /// 0 means the phone number page and 1 the code page; NavigateNextAsync does nothing for
        /// any other value.
        /// </summary>
        private int _currentPosition;
        private bool _isBackAllowed;
        private string _signoutButtonText;

        /// <summary>
        /// Kept as typed, spaces included; spaces are stripped only when the number sent to the
        /// server is built.
        /// </summary>
        private string _phoneNumber;
        private string _phoneCountryCode;
        private bool _hasPhoneNumberError;
        private bool _isPhoneNumberValid;
        private string _phoneNumberErrorMessage;
        private bool _hasPhoneBeenTouched;

        private string _verificationCode;
        private bool _hasCodeError;
        private string _codeErrorMessage;

        public bool CanResendCode
        {
            get { return _canResendCode; }
            set { SetProperty(ref _canResendCode, value); }
        }

        public string PageTwoBodyText
        {
            get { return _pageTwoBodyText; }
            set { SetProperty(ref _pageTwoBodyText, value); }
        }

        public FormattedString PageTwoSubHeaderSendInText
        {
            get { return _pageTwoSubHeaderSendInText; }
            set { SetProperty(ref _pageTwoSubHeaderSendInText, value); }
        }

        public string NextButtonText
        {
            get { return _nextButtonText; }
            set { SetProperty(ref _nextButtonText, value); }
        }

        public int CurrentPosition
        {
            get { return _currentPosition; }
            set { SetProperty(ref _currentPosition, value); }
        }

        public bool IsBackAllowed
        {
            get { return _isBackAllowed; }
            set { SetProperty(ref _isBackAllowed, value); }
        }

        public string SignoutButtonText
        {
            get { return _signoutButtonText; }
            set { SetProperty(ref _signoutButtonText, value); }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetProperty(ref _phoneNumber, value); }
        }

        public string PhoneCountryCode
        {
            get { return _phoneCountryCode; }
            set { SetProperty(ref _phoneCountryCode, value); }
        }

        public bool HasPhoneNumberError
        {
            get { return _hasPhoneNumberError; }
            set { SetProperty(ref _hasPhoneNumberError, value); }
        }

        public bool IsPhoneNumberValid
        {
            get { return _isPhoneNumberValid; }
            set { SetProperty(ref _isPhoneNumberValid, value); }
        }

        public string PhoneNumberErrorMessage
        {
            get { return _phoneNumberErrorMessage; }
            set { SetProperty(ref _phoneNumberErrorMessage, value); }
        }

        public bool HasPhoneBeenTouched
        {
            get { return _hasPhoneBeenTouched; }
            set { SetProperty(ref _hasPhoneBeenTouched, value); }
        }

        public string VerificationCode
        {
            get { return _verificationCode; }
            set { SetProperty(ref _verificationCode, value); }
        }

        public bool HasCodeError
        {
            get { return _hasCodeError; }
            set { SetProperty(ref _hasCodeError, value); }
        }

        public string CodeErrorMessage
        {
            get { return _codeErrorMessage; }
            set { SetProperty(ref _codeErrorMessage, value); }
        }

        #endregion

        #endregion

        #region Methods

        #region Initialization

        /// <summary>
        /// Sets defaults for a fresh start on page one. When a code was already sent, it rebuilds
        /// page two from the saved preferences instead.
        /// </summary>
        protected void InitUI()
        {
            ExecuteMethod(nameof(InitUI), () =>
            {
                AppPreferencesUtility.SetHasStartedSmsVerification(true);
                IsBackAllowed = false;
                NextButtonText = Text_Next;
                SignoutButtonText = Text_Signout;

                // if the user has already sent a code, go to page two with their code number pre-filled and start the resend timer properly
                if (AppPreferencesUtility.GetHasSentVerificationCode())
                {
                    // The saved value is the country code, a space, then the number as typed.
                    // Splitting on spaces and rejoining every piece after the first gives both
                    // fields back: a stored "+1 555 010 0000" yields code "+1" and number "555 010
                    // 0000".
                    var phoneParts = AppPreferencesUtility.GetSmsVerificationPhoneNumber().Split(new string[] { " " }, StringSplitOptions.None);
                    if (phoneParts.Length > 0)
                    {
                        PhoneCountryCode = phoneParts[0];
                        PhoneNumber = string.Join(" ", phoneParts.Skip(1));

                        var fullNumber = PhoneCountryCode + " " + PhoneNumber.Replace(" ", "");
                        PageTwoBodyText = string.Format(Text_PageTwo_Body, fullNumber);
                        CurrentPosition = 1;

                        // Passing the saved send time keeps the countdown tied to the original
                        // send. With a date given, StartResendCodeTimer leaves the stored time
                        // unchanged.
                        var sentDate = AppPreferencesUtility.GetVerificationCodeSentDate();
                        StartResendCodeTimer(sentDate);
                        IsBackAllowed = true;
                        HasPhoneBeenTouched = true;
                    }
                }
            });
        }

        /// <summary>
        /// Records the screen view, loads the country codes and picks the entry whose Country
        /// equals the invariant culture's two-letter language name. If none matches,
        /// DEFAULT_US_PHONE_COUNTRY_CODE is used. The result is written to PhoneCountryCode each
        /// time the page appears, after anything InitUI restored.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethodAsync(nameof(OnAppear), async () =>
            {
                base.OnAppear();

                API.SegmentAnalytics.ScreenView("SMS Verification");

                var countryCodes = await API.Application.FetchCountryCodesAsync(true);
                var defaultCountryCode = AppAssumptions.DEFAULT_US_PHONE_COUNTRY_CODE;
                var currentCountry = countryCodes.FirstOrDefault(t => t.Country == CultureInfo.InvariantCulture.TwoLetterISOLanguageName);
                if (currentCountry != null)
                {
                    defaultCountryCode = currentCountry.Code;
                }
                PhoneCountryCode = defaultCountryCode;
            });
        }

        /// <summary>
        /// Saved verification data is reset before the base sign-out runs, so it is cleared even
        /// though the base method ends the session.
        /// </summary>
        protected override void Signout()
        {
            ExecuteMethod(nameof(Signout), () =>
            {
                AppPreferencesUtility.ResetSmsVerificationData();
                base.Signout();
            });
        }

        #endregion

        #region Validation

        /// <summary>
        /// Only emptiness is checked, so a value made of spaces passes. Any format problem comes
        /// back as the message from VerifyPhoneStartAsync.
        /// </summary>
        protected bool ValidatePageOne()
        {
            return ExecuteFunction(nameof(ValidatePageOne), () =>
            {
                // at least a number has been entered
                if (string.IsNullOrEmpty(PhoneNumber))
                {
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// Uses the same emptiness-only check for the code; a wrong code is reported through the
        /// result of VerifyPhoneCompleteAsync.
        /// </summary>
        protected bool ValidatePageTwo()
        {
            return ExecuteFunction(nameof(ValidatePageTwo), () =>
            {
                // at least a number has been entered
                if (string.IsNullOrEmpty(VerificationCode))
                {
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// Asks the server to send a code while a loading popup plays a success or error animation;
        /// all popups are then removed. It runs both from page one and for resends on page two. On
        /// failure, CurrentPosition decides whether the server message goes under the phone field
        /// or the code field.
        /// </summary>
        protected Task AttemptSmsVerificationStartAsync()
        {
            return ExecuteMethodAsync(nameof(AttemptSmsVerificationStartAsync), async () =>
            {
                var loadingPopup = new Modals.LoadingPopup();
                await PopupNavigation.Instance.PushAsync(loadingPopup);

                // combine the country code with the number
                var fullNumber = PhoneCountryCode + " " + PhoneNumber.Replace(" ", "");

                // For example, country code "+1" and typed "555 010 0000" give "+1 5550100000".
                var result = await API.Application.VerifyPhoneStartAsync(fullNumber);

                if (result.IsSuccess())
                {
                    API.SegmentAnalytics.TrackEvent("SMS Verification Submitted");

                    loadingPopup.AnimationState = LoadingAnimationState.success;
                    await loadingPopup.WaitForSuccessAnimationCompletionAsync();

                    await PopupNavigation.Instance.PopAllAsync();

                    // Page two state is set only after the popups are gone. StartResendCodeTimer
                    // is called with no date, so it stamps and saves the send time as now.
                    PageTwoBodyText = string.Format(Text_PageTwo_Body, fullNumber);
                    CurrentPosition = 1;
                    IsBackAllowed = true;
                    StartResendCodeTimer();

                    // These preferences are what InitUI reads to resume on page two. The number is
                    // saved with its typed spaces so it can be split back into country code and
                    // number.
                    AppPreferencesUtility.SetHasSentVerificationCode(true);
                    AppPreferencesUtility.SetSmsVerificationPhoneNumber(PhoneCountryCode + " " + PhoneNumber);
                }
                else
                {
                    loadingPopup.AnimationState = LoadingAnimationState.error;
                    await loadingPopup.WaitForErrorAnimationCompletionAsync();

                    await PopupNavigation.Instance.PopAllAsync();

                    if (CurrentPosition == 0)
                    {
                        PhoneNumberErrorMessage = result.message;
                        HasPhoneNumberError = true;
                    }
                    else
                    {
                        CodeErrorMessage = result.message;
                        HasCodeError = true;
                    }
                }
            });
        }

        /// <summary>
        /// Sends the entered code using the same popup sequence. On success the flow leaves this
        /// page, which platform-dependent navigation handles; on failure the server message is
        /// shown under the code field.
        /// </summary>
        protected Task AttemptSmsVerificationCompleteAsync()
        {
            return ExecuteMethodAsync(nameof(AttemptSmsVerificationCompleteAsync), async () =>
            {
                var loadingPopup = new Modals.LoadingPopup(Text_Verifying_Code);
                await PopupNavigation.Instance.PushAsync(loadingPopup);

                var result = await API.Application.VerifyPhoneCompleteAsync(VerificationCode);

                if (result.IsSuccess())
                {
                    API.SegmentAnalytics.TrackEvent("SMS Verification Success");

                    loadingPopup.AnimationState = LoadingAnimationState.success;
                    await loadingPopup.WaitForSuccessAnimationCompletionAsync();

                    await PopupNavigation.Instance.PopAllAsync();

                    // after successful SMS verification, ask for push notification permission on iOS,
                    // otherwise go straight to home
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        await Navigation.PushAsync(new Modals.PushNotificationPermissionModal());
                    }
                    else
                    {
                        (Application.Current as MainApp).NavigateToHome(true);
                    }

                    // Saved verification data is reset only after navigation away has been
                    // started.
                    AppPreferencesUtility.ResetSmsVerificationData();
                }
                else
                {
                    loadingPopup.AnimationState = LoadingAnimationState.error;
                    await loadingPopup.WaitForErrorAnimationCompletionAsync();

                    await PopupNavigation.Instance.PopAllAsync();

                    CodeErrorMessage = result.message;
                    HasCodeError = true;
                }
            });
        }

        /// <summary>
        /// Counts down to when a new code may be requested. The start is sentDate if given;
        /// otherwise it is now, and that time is saved. The resend threshold in minutes is added to
        /// get the deadline.
        /// </summary>
        protected void StartResendCodeTimer(DateTime? sentDate = null)
        {
            ExecuteMethod(nameof(StartResendCodeTimer), () =>
            {
                var thenTime = DateTime.Now;

                if (sentDate != null)
                {
                    thenTime = (DateTime)sentDate;
                }
                else
                {
                    AppPreferencesUtility.SetVerificationCodeSentDate(thenTime);
                }

                var timeWhenResendAvailable = thenTime.AddMinutes(AppAssumptions.PHONE_VERIFICATION_CODE_RESEND_THRESHOLD_MINUTES);

                // Ticks every second, and the first tick comes one second after the call. While
                // the deadline is ahead, each tick keeps CanResendCode false, refreshes the
                // countdown text and returns true to keep going. Once the deadline has passed, a
                // tick sets CanResendCode and returns false to stop. Example: deadline 10:02:00
                // and a tick at 10:00:55 leave 1:05, so the text reads "Resend code in 01:05".
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    var now = DateTime.Now;
                    if (timeWhenResendAvailable < now)
                    {
                        CanResendCode = true;

                        return false;
                    }
                    else
                    {
                        CanResendCode = false;

                        var timeUntilRetry = timeWhenResendAvailable - now;
                        // The mm\:ss format prints only the minutes and seconds components of the
                        // remaining TimeSpan.
                        var timeUntilRetryString = timeUntilRetry.ToString(@"mm\:ss");

                        // The string becomes a FormattedString through the implicit conversion
                        // from string that Xamarin.Forms defines.
                        PageTwoSubHeaderSendInText = (FormattedString)string.Format(Text_PageTwo_Resend_Code, timeUntilRetryString);

                        return true;
                    }
                });
            });
        }

        #endregion

        #region Commands

        /// <summary>
        /// The command is created on first read and cached, so every binding receives the same
        /// instance.
        /// </summary>
        private Command _navigateNextCommand;
        public Command NavigateNextCommand
        {
            get { return _navigateNextCommand ?? (_navigateNextCommand = new Command(async () => { await NavigateNextAsync(); })); }
        }

        /// <summary>
        /// Clears both error flags first so no message from the other page lingers. CurrentPosition
        /// then selects which input is validated and submitted.
        /// </summary>
        protected Task NavigateNextAsync()
        {
            return ExecuteMethodAsync(nameof(NavigateNextAsync), async () =>
            {
                HasPhoneNumberError = false;
                HasCodeError = false;

                if (CurrentPosition == 0)
                {
                    // one, submitting state for phone number
                    if (ValidatePageOne())
                    {
                        PhoneNumberErrorMessage = string.Empty;
                        HasPhoneNumberError = false;

                        await AttemptSmsVerificationStartAsync();
                    }
                    else
                    {
                        HasPhoneBeenTouched = true;
                        PhoneNumberErrorMessage = Text_EmptyPhoneNumber_ErrorMessage;
                        HasPhoneNumberError = true;
                    }
                }
                else if (CurrentPosition == 1)
                {
                    // two, submitting state for code
                    if (ValidatePageTwo())
                    {
                        CodeErrorMessage = string.Empty;
                        HasCodeError = false;

                        await AttemptSmsVerificationCompleteAsync();
                    }
                    else
                    {
                        CodeErrorMessage = Text_EmptyCode_ErrorMessage;
                        HasCodeError = true;
                    }
                }
            });
        }

        private Command _navigateBackCommand;
        public Command NavigateBackCommand
        {
            get { return _navigateBackCommand ?? (_navigateBackCommand = new Command(NavigateBack)); }
        }

        /// <summary>
        /// Steps back one page without going below 0, then sets IsBackAllowed so it is true only on
        /// page two. Saved preferences are not touched.
        /// </summary>
        public void NavigateBack()
        {
            ExecuteMethod(nameof(NavigateBack), () =>
            {
                if (CurrentPosition > 0)
                {
                    CurrentPosition--;
                }
                IsBackAllowed = CurrentPosition > 0;
            });
        }

        private Command _resendCodeCommand;
        public Command ResendCodeCommand
        {
            get { return _resendCodeCommand ?? (_resendCodeCommand = new Command(async () => { await ResendCodeAsync(); })); }
        }

        /// <summary>
        /// Disables resending at once, before the request completes. CanResendCode becomes true
        /// again only through a later timer tick.
        /// </summary>
        protected Task ResendCodeAsync()
        {
            return ExecuteMethodAsync(nameof(ResendCodeAsync), () =>
            {
                CanResendCode = false;
                return AttemptSmsVerificationStartAsync();
            });
        }

        #endregion

        #endregion


    }
}
