/*
 * Drives the sign-in and sign-up screen for three providers: email and password, Facebook access
 * tokens, and Apple sign-in. The constructor's isNewUser flag picks the mode. In new-user mode
 * each provider only collects details into RegisterInput and pushes a RegistrationPage. In
 * existing-user mode it calls the backend login, starts a session and navigates home. Bound
 * properties carry the view's fields, focus and validation state, and OnPropertyChanged reacts to
 * focus and password edits by leaving full-screen mode and rechecking password complexity. Each
 * catch block in these flows unwraps the exception, logs it, flags an outdated app, reports to
 * Segment and shows an error toast.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Norrotec.Native.Core;
using Norrotec.Native.Pages;
using Xamarin.Forms;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models;
using Norrotec.Native.Modals;
using Newtonsoft.Json;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.Native.Pages.Registration;
using System.Net.Http;

namespace Norrotec.Native.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        /// <summary>
        /// Passes the view model's name and an empty string to the base constructor. IsNewUser must
        /// be assigned before InitializeUI runs, because that method picks the page title, button
        /// text and password return key from it. If it were assigned later, the existing-user texts
        /// would stay in place.
        /// </summary>
        public LoginViewModel(INavigation navigation, bool isNewUser) : base("LoginViewModel", navigation, string.Empty)
        {
            IsNewUser = isNewUser;
            InitializeUI();

            // The setter consults the Apple sign-in service, so this true is stored only when the
            // service reports it is available; otherwise false is stored.
            IsAppleSignInAvailable = true;

        }

        /// <summary>
        /// Each text getter calls API.Localize on every read, passing a token and an English string
        /// as the second argument; nothing is cached in this class.
        /// </summary>
        public string Text_Or { get { return API.Localize(I18NToken.LoginPage_Or_Label, "or"); } }
        public string Text_AppleSignInButtonText { get { return API.Localize(I18NToken.LoginPage_AppleSignInButton_Text, "Sign in with Apple"); } }

        public string Text_Facebook_Error_Title { get { return API.Localize(I18NToken.LoginPage_Facebook_Error_Title, "Facebook Error"); } }
        public string Text_Facebook_Error_Generic { get { return API.Localize(I18NToken.LoginPage_Facebook_Error_Generic, "A problem occurred while communicating with Facebook"); } }


        public string Text_Email_Label { get { return API.Localize(I18NToken.LoginPage_Email_Label, "Email"); } }
        public string Text_Email_Placeholder { get { return API.Localize(I18NToken.LoginPage_Email_Placeholder, "Email"); } }
        public string Text_Password_Label { get { return API.Localize(I18NToken.LoginPage_Password_Label, "Password"); } }
        public string Text_Password_Placeholder { get { return API.Localize(I18NToken.LoginPage_Password_Placeholder, "Password"); } }
        public string Text_Forgot_Password { get { return API.Localize(I18NToken.LoginPage_Forgot_Password_Text, "Forgot your password?"); } }
        public string Text_Reset_Password { get { return API.Localize(I18NToken.LoginPage_Forgot_Password_Reset, "Reset"); } }

        public string Text_Title_NewUser { get { return API.Localize(I18NToken.LoginPage_PageTitle_NewUser, "Create your account"); } }
        public string Text_Button_NewUser { get { return API.Localize(I18NToken.LoginPage_Primary_Button_NewUser, "Continue with email"); } }
        public string Text_Title_ExistingUser { get { return API.Localize(I18NToken.LoginPage_PageTitle_ExistingUser, "Welcome back"); } }
        public string Text_Button_ExistingUser { get { return API.Localize(I18NToken.LoginPage_Primary_Button_ExistingUser, "Log in with email"); } }

        public string LoginPage_Apple_Error_Generic { get { return API.Localize(I18NToken.LoginPage_Apple_Error_Generic, "Account information invalid. Try again later."); } }

        #region Bindable Properties

        private bool _isAppleSignInAvailable;
        public bool IsAppleSignInAvailable
        {
            get { return _isAppleSignInAvailable; }
            set
            {
                // Only a request for true can take effect. When the service is unavailable, any
                // assigned value is replaced by false. Example: the constructor's true becomes
                // false on a device without the service.
                if (API.AppleSignInService.IsAvailable)
                    SetProperty(ref _isAppleSignInAvailable, value);
                else
                {
                    SetProperty(ref _isAppleSignInAvailable, false);
                }

            }
        }

        /// <summary>
        /// Plain property read by InitializeUI, OnAppear, OnPropertyChanged and every login flow.
        /// Changing it after construction switches the flows but not the title and button texts,
        /// which InitializeUI sets only once.
        /// </summary>
        public bool IsNewUser { get; set; }

        /// <summary>
        /// Filled by whichever new-user flow ran last and handed to RegistrationPage; the
        /// existing-user flows don't assign it.
        /// </summary>
        public RegisterInput RegisterInput { get; set; }

        private string _pageTitle;
        public string PageTitle
        {
            get { return _pageTitle; }
            set { SetProperty(ref _pageTitle, value); }
        }
        private string _loginButtonText;
        public string PrimaryButtonText
        {
            get { return _loginButtonText; }
            set { SetProperty(ref _loginButtonText, value); }
        }

        private string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                SetProperty(ref _email, value);
            }
        }

        /// <summary>
        /// Only read in this class, never assigned here; both standard-login branches refuse to
        /// continue while it is false.
        /// </summary>
        private bool _isEmailValid;
        public bool IsEmailValid
        {
            get { return _isEmailValid; }
            set { SetProperty(ref _isEmailValid, value); }
        }
        private string _password;
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value); }
        }

        /// <summary>
        /// Set only by CheckPasswordValidity: true exactly when the complexity validator returns a
        /// null or empty message.
        /// </summary>
        private bool _isPasswordValid;
        public bool IsPasswordValid
        {
            get { return _isPasswordValid; }
            set { SetProperty(ref _isPasswordValid, value); }
        }

        private bool _isShowingPasswordError;
        public bool IsShowingPasswordError
        {
            get { return _isShowingPasswordError; }
            set { SetProperty(ref _isShowingPasswordError, value); }
        }

        private string _passwordErrorMessage;
        public string PasswordErrorMessage
        {
            get { return _passwordErrorMessage; }
            set { SetProperty(ref _passwordErrorMessage, value); }
        }

        /// <summary>
        /// Raised together with IsLoggingInEither only around the existing-user Apple request, and
        /// lowered again on each outcome of that request.
        /// </summary>
        private bool _isLoggingInApple;
        public bool IsLoggingInApple
        {
            get { return _isLoggingInApple; }
            set { SetProperty(ref _isLoggingInApple, value); }
        }

        private bool _isLoggingInStandard;
        public bool IsLoggingInStandard
        {
            get { return _isLoggingInStandard; }
            set { SetProperty(ref _isLoggingInStandard, value); }
        }

        private bool _isLoggingInFacebook;
        public bool IsLoggingInFacebook
        {
            get { return _isLoggingInFacebook; }
            set { SetProperty(ref _isLoggingInFacebook, value); }
        }

        private bool _isLoggingInEither;
        public bool IsLoggingInEither
        {
            get { return _isLoggingInEither; }
            set { SetProperty(ref _isLoggingInEither, value); }
        }

        private bool _isEmailFocused;
        public bool IsEmailFocused
        {
            get { return _isEmailFocused; }
            set { SetProperty(ref _isEmailFocused, value); }
        }

        private bool _isPasswordFocused;
        public bool IsPasswordFocused
        {
            get { return _isPasswordFocused; }
            set { SetProperty(ref _isPasswordFocused, value); }
        }

        /// <summary>
        /// Only read here. The live complexity check in OnPropertyChanged waits until this is true,
        /// so a new user sees no password error before touching the field.
        /// </summary>
        private bool _wasPasswordTouched;
        public bool WasPasswordTouched
        {
            get { return _wasPasswordTouched; }
            set { SetProperty(ref _wasPasswordTouched, value); }
        }

        /// <summary>
        /// Starts true in InitializeUI, is set true again by ForceFullScreen, and becomes false
        /// when either input gains focus.
        /// </summary>
        private bool _isFullScreen;
        public bool IsFullScreen
        {
            get { return _isFullScreen; }
            set { SetProperty(ref _isFullScreen, value); }
        }

        private Color _loginButtonBackgroundColor;
        public Color LoginButtonBackgroundColor
        {
            get { return _loginButtonBackgroundColor; }
            set { SetProperty(ref _loginButtonBackgroundColor, value); }
        }



        /// <summary>
        /// Set in InitializeUI: Done for new users and Go for existing users.
        /// </summary>
        private ReturnType _passwordReturnType;
        public ReturnType PasswordReturnType
        {
            get { return _passwordReturnType; }
            set { SetProperty(ref _passwordReturnType, value); }
        }

        #endregion

        #region Commands and Tasks

        private Command _forgotPasswordCommand;
        public Command ForgotPasswordCommand
        {
            get
            {
                // Each command is created on first read and cached, so bindings always get the
                // same instance.
                return (_forgotPasswordCommand) ??
                    (_forgotPasswordCommand = new Command(ForgotPassword));
            }
        }
        public void ForgotPassword()
        {
            ExecuteMethod(nameof(ForgotPassword), () =>
            {
                // Opens the reset page through Device.OpenUri; the login page stays on the
                // navigation stack.
                Device.OpenUri(new System.Uri("https://app.example/auth/forgot-password"));
            }, null, false);
        }

        private Command _attemptStandardLoginOrRegisterCommand;
        public Command AttemptStandardLoginOrRegisterCommand
        {
            get
            {
                return (_attemptStandardLoginOrRegisterCommand) ??
                    (_attemptStandardLoginOrRegisterCommand = new Command(async () => await AttemptStandardLoginOrRegister()));
            }
        }
        public Task AttemptStandardLoginOrRegister()
        {
            // The email flow branches on IsNewUser. New users are validated and handed to
            // registration, while existing users log in against the backend.
            return ExecuteMethodOrSkipAsync(nameof(AttemptStandardLoginOrRegister), async () =>
            {
                if (IsNewUser)
                {
                    // Runs the complexity check explicitly because the live check in
                    // OnPropertyChanged only fires once WasPasswordTouched is true. Without this
                    // call, an untouched password field would leave IsPasswordValid at its
                    // previous value.
                    CheckPasswordValidity();

                    if (!IsEmailValid || !IsPasswordValid)
                    {
                        API.Dialogs.Alert(Text_Form_Error_Body, Text_Form_Error_Title);
                        return;
                    }


                    // New email users get no backend call here. The credentials and a source tag
                    // are collected and passed to RegistrationPage. The tag is the platform short
                    // name followed by "v" and the version number.
                    RegisterInput = new RegisterInput
                    {
                        email = Email,
                        password = Password,
                        source = $"{API.ViewPlatform.ShortName}v{API.ViewPlatform.VersionNumber}",
                    };

                    API.SegmentAnalytics.TrackSignupInitiated(AuthProvider.email, RegisterInput.email);
                    await Navigation.PushAsync(new RegistrationPage(RegisterInput));
                }
                else
                {
                    try
                    {
                        // The existing-user branch does not rerun the complexity check; it relies
                        // on both flags as they stand and records a frontend error before
                        // alerting.
                        if (!IsEmailValid || !IsPasswordValid)
                        {
                            API.SegmentAnalytics.TrackSignInError(AuthProvider.email, ErrorSource.frontend, null, Text_Form_Error_Body);
                            API.Dialogs.Alert(Text_Form_Error_Body, Text_Form_Error_Title);
                            return;
                        }

                        // A rejected login comes back as a non-success result and is handled in
                        // the else branch; thrown exceptions go to the catch below.
                        var authResult = await API.NorrotecCloud.LoginAsync(Email, Password);
                        if (authResult.IsSuccess())
                        {
                            // On success the user is identified in Segment and Braze by user_id.
                            // The session is then started ahead of the cache update and the switch
                            // to the home page.
                            API.SegmentAnalytics.TrackSignInAndIdentify(authResult.item.user_id.ToString(), AuthProvider.email, authResult.item.email);
                            API.BrazeAnalytics.ChangeUser(authResult.item.user_id.ToString());
                            API.Application.StartSession(authResult.item);
                            API.Application.EnsureCacheDataIsUpdated();
                            (Application.Current as MainApp).NavigateToHome(false);
                        }
                        else
                        {
                            API.Analytics.TrackEvent("login", "error", "error: server error | message: " + authResult.message);
                            // The same GetMessage text, with the literal passed as its argument,
                            // goes to Segment in both text fields and to a three-second error
                            // toast.
                            API.SegmentAnalytics.TrackSignInError(AuthProvider.email, ErrorSource.backend, authResult.GetMessage("Error Processing Request"), authResult.GetMessage("Error Processing Request"));
                            API.Dialogs.ErrorToast(Text_Generic_Error, authResult.GetMessage("Error Processing Request"), TimeSpan.FromSeconds(3));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The analytics event gets the full ex.ToString() before unwrapping, while
                        // the log, Segment and the toast use the unwrapped exception's Message.
                        API.Analytics.TrackEvent("login", "error", "error: server error | message: " + ex.ToString());
                        ex = ex.FirstNonAggregateException();

                        LogError(ex, "AttemptLogin");

                        // Check if this is an outdated exception, and let the user know they need to update their app version.
                        var isOutdated = ex.IsOutdated();
                        if (isOutdated.Item1)
                        {
                            // IsOutdated returns a tuple whose first item flags the outdated case;
                            // the error toast below is still shown after Outdated is called.
                            API.Application.Outdated(string.Empty);
                        }

                        API.SegmentAnalytics.TrackSignInError(AuthProvider.email, ErrorSource.backend, ex.Message, ex.Message);
                        API.Dialogs.ErrorToast(Text_Generic_Error, ex.Message, TimeSpan.FromSeconds(3));
                    }
                }

            }, null);
        }

        private Command _forceFullScreenCommand;
        public Command ForceFullScreenCommand
        {
            get
            {
                return (_forceFullScreenCommand) ??
                    (_forceFullScreenCommand = new Command(ForceFullScreen));
            }
        }
        /// <summary>
        /// Returns the form to full-screen mode; focusing either field turns it off again through
        /// OnPropertyChanged.
        /// </summary>
        public void ForceFullScreen()
        {
            ExecuteMethod(nameof(ForceFullScreen), () =>
            {
                IsFullScreen = true;
            }, null, false);
        }

        private Command _closeLoginCommand;
        public Command CloseLoginCommand
        {
            get
            {
                return (_closeLoginCommand) ??
                    (_closeLoginCommand = new Command(async () => await CloseLogin()));
            }
        }
        public Task CloseLogin()
        {
            return ExecuteMethodAsync(nameof(CloseLogin), async () =>
            {
                await Navigation.PopAsync();
            }, null, false);
        }


        /// <summary>
        /// Counts header taps across calls for the lifetime of this view model; OnAppear does not
        /// reset it.
        /// </summary>
        private int _tapCount;
        private Command _tapHeaderCommand;
        public Command TapHeaderCommand
        {
            get
            {
                return (_tapHeaderCommand) ??
                    (_tapHeaderCommand = new Command(TapHeader));
            }
        }
        public void TapHeader()
        {
            ExecuteMethod(nameof(TapHeader), () =>
            {
                _tapCount++;

                // 7 taps, unlock API selector
                if (_tapCount > 6)
                {
                    // Example: taps one to six raise the count to 6 with no effect. The seventh
                    // makes it 7, passes the check, resets it to 0 and opens the API chooser
                    // popup, so another seven taps are needed to open it again.
                    _tapCount = 0;
                    var modal = new ApiChoicePopup();
                    // The popup push is started without awaiting, so the command returns right
                    // away.
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(modal, true);
                }
            }, null, false);
        }

        private Command _facebookCancelCommand;
        public Command FacebookCancelCommand
        {
            get
            {
                return (_facebookCancelCommand) ??
                    (_facebookCancelCommand = new Command(async () => await FacebookCancel()));
            }
        }
        public Task FacebookCancel()
        {
            // Cancelling Facebook sign-in only completes with false; no analytics event, session
            // change or message is produced.
            return ExecuteFunction<Task<bool>>(nameof(FacebookCancel), () =>
            {
                return Task.FromResult(false);
            }, null, false);
        }

        private Command<string> _facebookErrorCommand;
        public Command<string> FacebookErrorCommand
        {
            get
            {
                return (_facebookErrorCommand) ??
                    (_facebookErrorCommand = new Command<string>(async (message) => await FacebookError(message)));
            }
        }
        public Task FacebookError(string message)
        {
            return ExecuteFunction<Task<bool>>(nameof(FacebookError), () =>
            {
                // The raw message goes into the analytics event text; a null message appends
                // nothing to the prefix.
                API.Analytics.TrackEvent("login", "error", "facebook | message: " + message);
                // Segment gets the generic text only when the message is null or empty, while the
                // toast also uses the generic text for whitespace. Example: a message of a single
                // space is sent to Segment as-is, but the toast shows the generic text.
                API.SegmentAnalytics.TrackSignInError(AuthProvider.facebook, ErrorSource.backend, message, 
                    string.IsNullOrEmpty(message) ? Text_Facebook_Error_Generic : message);
                // OnSessionEnded is called before the toast on every Facebook error reported
                // through this command.
                API.ViewPlatform.OnSessionEnded();
                API.Dialogs.ErrorToast(Text_Facebook_Error_Title, string.IsNullOrWhiteSpace(message) ? Text_Facebook_Error_Generic : message, TimeSpan.FromSeconds(2.5));
                return Task.FromResult(true);
            }, null, false);
        }

        private Command<string> _attemptFacebookLoginOrRegisterCommand;
        public Command<string> AttemptFacebookLoginOrRegisterCommand
        {
            get
            {
                return (_attemptFacebookLoginOrRegisterCommand) ??
                    (_attemptFacebookLoginOrRegisterCommand = new Command<string>(async (token) => await AttemptFacebookLoginOrRegisterAsync(token)));
            }
        }
        /// <summary>
        /// Receives a Facebook access token from the view. New users are prefilled from the Graph
        /// API and sent to registration; existing users exchange the token with the backend and go
        /// home.
        /// </summary>
        public Task AttemptFacebookLoginOrRegisterAsync(string accessToken)
        {
            return ExecuteMethodOrSkipAsync(nameof(AttemptFacebookLoginOrRegisterAsync), async () =>
            {
                if (IsNewUser)
                {
                    try
                    {
                        // A null or empty token ends the attempt silently, with no registration
                        // page and no toast.
                        if (!string.IsNullOrEmpty(accessToken))
                        {
                            // Perform additional call to populate first and last name for input prefill
                            using (HttpClient client = new HttpClient())
                            {
                                // Queries Facebook's Graph API with the token for profile fields.
                                // The JSON is read dynamically, and any field missing from the
                                // reply becomes null in RegisterInput.
                                var fbUser = JsonConvert.DeserializeObject<dynamic>(await client.GetStringAsync("https://graph.facebook.com/me?fields=email,first_name,last_name,birthday&access_token=" + accessToken));
                                this.RegisterInput = new RegisterInput
                                {
                                    facebook_access_token = accessToken,
                                    first_name = fbUser.ContainsKey("first_name") ? fbUser["first_name"].ToString() : null,
                                    last_name = fbUser.ContainsKey("last_name") ? fbUser["last_name"].ToString() : null,
                                    email = fbUser.ContainsKey("email") ? fbUser["email"].ToString() : null,
                                    source = $"{API.ViewPlatform.ShortName}v{API.ViewPlatform.VersionNumber}"
                                };
                            }

                            API.SegmentAnalytics.TrackSignupInitiated(AuthProvider.facebook, RegisterInput.email);
                            await Navigation.PushAsync(new RegistrationPage(this.RegisterInput));
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch sends no API.Analytics event. It still unwraps, logs, checks
                        // for an outdated app, reports to Segment, shows a toast and signs out of
                        // Facebook.
                        ex = ex.FirstNonAggregateException();
                        LogError(ex, "AttemptFacebookRegister");

                        // Check if this is an outdated exception, and let the user know they need to update their app version.
                        var isOutdated = ex.IsOutdated();
                        if (isOutdated.Item1)
                        {
                            API.Application.Outdated(string.Empty);
                        }

                        API.SegmentAnalytics.TrackSignInError(AuthProvider.facebook, ErrorSource.backend, ex.Message, ex.Message);
                        API.Dialogs.ErrorToast("Error", ex.Message, TimeSpan.FromSeconds(3));
                        API.ViewPlatform.FacebookSignout();
                    }
                }
                else
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(accessToken))
                        {
                            // Exchanges the token with the backend. The success path matches the
                            // email flow except that it does not call EnsureCacheDataIsUpdated.
                            var loginResult = await API.NorrotecCloud.LoginFacebookAsync(accessToken);
                            if (loginResult.IsSuccess())
                            {
                                API.SegmentAnalytics.TrackSignInAndIdentify(loginResult.item.user_id.ToString(), AuthProvider.facebook, loginResult.item.email);
                                API.BrazeAnalytics.ChangeUser(loginResult.item.user_id.ToString());
                                API.Application.StartSession(loginResult.item);
                                (Application.Current as MainApp).NavigateToHome(false);
                            }
                            else
                            {
                                API.Analytics.TrackEvent("login", "error", "facebook | message: " + loginResult.message);
                                API.SegmentAnalytics.TrackSignInError(AuthProvider.facebook, ErrorSource.backend, loginResult.GetMessage("Error Processing Request"), loginResult.GetMessage("Error Processing Request"));
                                // A non-success result shows a toast but does not sign out of
                                // Facebook; only the catch below calls FacebookSignout.
                                API.Dialogs.ErrorToast("Error", loginResult.GetMessage("Error Processing Request"), TimeSpan.FromSeconds(3));
                            }                               
                        }
                    }
                    catch (Exception ex)
                    {
                        API.Analytics.TrackEvent("login", "error", "facebook | exception: " + ex.ToString());
                        ex = ex.FirstNonAggregateException();
                        LogError(ex, "FacebookLoginError");

                        // Check if this is an outdated exception, and let the user know they need to update their app version.
                        var isOutdated = ex.IsOutdated();
                        if (isOutdated.Item1)
                        {
                            API.Application.Outdated(string.Empty);
                        }

                        API.SegmentAnalytics.TrackSignInError(AuthProvider.facebook, ErrorSource.backend, ex.Message, ex.Message);
                        API.Dialogs.ErrorToast("Error", ex.Message, TimeSpan.FromSeconds(3));
                        API.ViewPlatform.FacebookSignout();
                    }
                }
            }, null);
        }
        
        private Command _appleSignInCommand;
        public Command AppleSignInCommand
        {
            get
            {
                return (_appleSignInCommand) ??
                    (_appleSignInCommand = new Command(async () => await AppleSignIn()));
            }
        }
        /// <summary>
        /// Prompts Apple sign-in first, then branches on IsNewUser. Only the existing-user branch
        /// catches exceptions and raises the busy flags.
        /// </summary>
        public Task AppleSignIn()
        {
            return ExecuteFunction<Task>(nameof(AppleSignIn), async () =>
            {
                // A null account gets a generic toast with an empty title and ends the attempt.
                var account = await API.AppleSignInService.SignInAsync();

                if(account == null)
                {
                    API.Dialogs.ErrorToast(string.Empty, LoginPage_Apple_Error_Generic, TimeSpan.FromSeconds(3));
                }
                else
                {
                    if (IsNewUser)
                    {
                        RegisterInput = new RegisterInput();

                        // Apple's name and email are serialized into a JSON string and sent with
                        // the identity token. The exchange reply supplies the names and email
                        // written into RegisterInput, so its values replace the ones Apple
                        // returned.
                        var user = new AppleAuthUser
                        {
                            email = account.Email,
                            name = new AppleAuthName
                            {
                                firstName = account.FirstName,
                                lastName = account.LastName
                            }
                        };

                        var data = new AppleAuthData
                        {
                            id_token = account.Token,
                            user = JsonConvert.SerializeObject(user)
                        };

                        // This branch has no local try/catch, so an exception here propagates to
                        // the ExecuteFunction wrapper rather than to logging and outdated handling
                        // like the branch below.
                        var response = await API.Application.ExecuteSDK((sdk) =>
                        {
                            return sdk.OAuth.AppleExchangeAuth(data);
                        });

                        // On failure Segment gets the GetMessage text and then the raw response
                        // message; the toast shows the raw message, and registration is not
                        // opened.
                        if (!response.IsSuccess())
                        {
                            API.SegmentAnalytics.TrackSignInError(AuthProvider.apple, ErrorSource.backend, response.GetMessage("Error Processing Request"), response.message);
                            API.Dialogs.ErrorToast("Error", response.message, TimeSpan.FromSeconds(3));
                            return;
                        }
                        else
                        {
                            RegisterInput.first_name = response.item.first_name;
                            RegisterInput.last_name = response.item.last_name;
                            RegisterInput.email = response.item.email;
                            // The AppleAuthData object, identity token included, is kept on
                            // RegisterInput and travels with it to RegistrationPage.
                            RegisterInput.apple_sign_in = data;
                            RegisterInput.source = $"{API.ViewPlatform.ShortName}v{API.ViewPlatform.VersionNumber}";
                        }

                        API.SegmentAnalytics.TrackSignupInitiated(AuthProvider.apple, RegisterInput.email);
                        await Navigation.PushAsync(new RegistrationPage(this.RegisterInput));
                    }
                    else
                    {
                        try
                        {
                            // An empty token does nothing: no flags are raised, no request is sent
                            // and no message is shown.
                            if (!string.IsNullOrEmpty(account.Token))
                            {
                                // Both busy flags are raised only after the token check. They are
                                // lowered on success, on a non-success result and in the catch, so
                                // no exit from this try leaves them set.
                                IsLoggingInApple = true;
                                IsLoggingInEither = true;

                                var user = new AppleAuthUser
                                {
                                    email = account.Email,
                                    name = new AppleAuthName
                                    {
                                        firstName = account.FirstName,
                                        lastName = account.LastName
                                    }
                                };

                                var data = new AppleAuthData
                                {
                                    id_token = account.Token,
                                    user = JsonConvert.SerializeObject(user)
                                };

                                // Unlike the new-user exchange, this calls the login endpoint,
                                // whose item is passed to StartSession.
                                var result = await API.Application.ExecuteSDK((sdk) =>
                                {
                                    return sdk.ProtocolAuthorize.LoginAppleAsync(data);
                                });

                                if (result.IsSuccess())
                                {
                                    // Success sends login analytics labelled with the provider
                                    // before the Segment identify, the Braze user change and the
                                    // session start. The busy flags are lowered only after
                                    // navigating home.
                                    API.Analytics.SendAnalyticsForLogin(result.item, "apple");
                                    API.SegmentAnalytics.TrackSignInAndIdentify(result.item.user_id.ToString(), AuthProvider.apple, Email);
                                    API.BrazeAnalytics.ChangeUser(result.item.user_id.ToString());
                                    API.Application.StartSession(result.item);
                                    (Application.Current as MainApp).NavigateToHome(false);
                                    IsLoggingInApple = false;
                                    IsLoggingInEither = false;
                                }
                                else
                                {
                                    API.Analytics.TrackEvent("login", "error", "apple | message: " + result.message);
                                    API.SegmentAnalytics.TrackSignInError(AuthProvider.apple, ErrorSource.backend, result.GetMessage("Error Processing Request"), result.GetMessage("Error Processing Request"));
                                    IsLoggingInApple = false;
                                    IsLoggingInEither = false;
                                    API.Dialogs.ErrorToast("Error", result.GetMessage("Error Processing Request"), TimeSpan.FromSeconds(3));
                                }


                            }
                        }
                        catch (Exception ex)
                        {
                            API.Analytics.TrackEvent("login", "error", "apple | exception: " + ex.ToString());
                            IsLoggingInApple = false;
                            IsLoggingInEither = false;

                            ex = ex.FirstNonAggregateException();
                            LogError(ex, "AppleSignInRequestedAsync");

                            // Check if this is an outdated exception, and let the user know they need to update their app version.
                            var isOutdated = ex.IsOutdated();
                            if (isOutdated.Item1)
                            {
                                API.Application.Outdated(string.Empty);
                            }

                            API.SegmentAnalytics.TrackSignInError(AuthProvider.apple, ErrorSource.backend, ex.Message, ex.Message);
                            API.Dialogs.ErrorToast("Error", ex.Message, TimeSpan.FromSeconds(3));

                        }
                    }
                }                          
            }, null, false);
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// New users produce a screen view plus a sign-up-methods event and a Segment screen view;
        /// existing users produce the login screen view in both analytics systems.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();

                if (IsNewUser)
                {
                    API.Analytics.TrackScreenView("Registration Create Account");
                    API.SegmentAnalytics.TrackEvent("Sign Up Methods Viewed");
                    API.SegmentAnalytics.ScreenView("Sign Up");
                }
                else
                {
                    API.Analytics.TrackScreenView("Login");
                    API.SegmentAnalytics.ScreenView("Login");
                }
            }, null, false);
        }

        /// <summary>
        /// Runs the base notification first, then applies two reactions. A focus change that leaves
        /// either field focused turns off full-screen mode. A password edit triggers the complexity
        /// check, but only for a new user who has already touched the field.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);

                if (propertyName == nameof(IsEmailFocused) || propertyName == nameof(IsPasswordFocused))
                {
                    // If user goes from full screen to editing mode, release the control
                    if (IsEmailFocused || IsPasswordFocused)
                    {
                        // Losing focus from both fields does not restore full screen; only
                        // ForceFullScreen or InitializeUI set it back to true.
                        IsFullScreen = false;
                    }
                }

                // For new users, on every update of the password, check the password complexity requirements.
                if (propertyName == nameof(Password) && WasPasswordTouched && IsNewUser)
                {
                    CheckPasswordValidity();
                }

            }, null, false);
        }

        /// <summary>
        /// The validator's return is treated as an error message. Non-empty means invalid and is
        /// stored for display; null or empty means valid and clears the message. Example: a
        /// non-empty result sets IsPasswordValid to false and IsShowingPasswordError to true.
        /// </summary>
        protected void CheckPasswordValidity()
        {
            ExecuteMethod(nameof(CheckPasswordValidity), () =>
            {
                string password_complexity = ValidationUtility.IsPasswordValidComplexity(API, Password);
                if (!string.IsNullOrEmpty(password_complexity))
                {
                    PasswordErrorMessage = password_complexity;
                    IsShowingPasswordError = true;
                    IsPasswordValid = false;
                }
                else
                {
                    PasswordErrorMessage = String.Empty;
                    IsShowingPasswordError = false;
                    IsPasswordValid = true;
                }
            }, null, false);
        }

        /// <summary>
        /// Called from the constructor. It turns full-screen mode on, makes the login button
        /// transparent, and sets the mode-specific title, button text and keyboard return key.
        /// </summary>
        protected void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                IsFullScreen = true;
                LoginButtonBackgroundColor = Color.Transparent;

                if (IsNewUser)
                {
                    PageTitle = Text_Title_NewUser;
                    PrimaryButtonText = Text_Button_NewUser;
                    PasswordReturnType = ReturnType.Done;
                }
                else
                {
                    PageTitle = Text_Title_ExistingUser;
                    PrimaryButtonText = Text_Button_ExistingUser;
                    PasswordReturnType = ReturnType.Go;
                }
            }, null, false);
        }

        #endregion
    }
}
