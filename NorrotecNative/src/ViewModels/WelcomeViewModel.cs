/*
 * Backs the authentication landing screen with localized texts and three navigation commands. Back
 * pops the current page, while log-in and sign-up both push a LoginPage that differs only in the
 * bool passed to it: false for log-in and true for sign-up. OnAppear records an Authentication
 * screen view each time the page appears.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.CS;
using Norrotec.Native.Pages;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class WelcomeViewModel : BaseViewModel
    {
        Command _navigateBackCommand;
        Command _navigateToLoginCommand;
        Command _navigateToRegisterCommand;

        #region Constructors
        public WelcomeViewModel(INavigation navigation) : base("WelcomeViewModel", navigation, "Welcome 4")
        {
        }
        #endregion

        #region Properties
        public string Text_Title => API.Localize(I18NToken.Welcome_Title, "Welcome to Obvetix");
        public string Text_Body => API.Localize(I18NToken.Welcome_Body, "Put your opinions to work for free.");
        public string Text_Button_Signup => API.Localize(I18NToken.Welcome_Button_Signup, "Sign up");
        public string Text_Have_Account => API.Localize(I18NToken.Welcome_Have_Account, "Have an account?");
        public string Text_Button_Login => API.Localize(I18NToken.Welcome_Button_Login, "Log in");
        #endregion

        #region Methods
        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();

                API.SegmentAnalytics.ScreenView("Authentication");
            });
        }
        #endregion

        #region Commands
        /// <summary>
        /// Each command is built on first read and cached in its field, so bindings reuse one
        /// instance.
        /// </summary>
        public Command NavigateBackCommand => _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBack()));

        public Task NavigateBack()
        {
            return ExecuteMethodAsync(nameof(NavigateBack), async () =>
            {
                await Navigation.PopAsync();
            });
        }

        public Command NavigateToLoginCommand => _navigateToLoginCommand ?? (_navigateToLoginCommand = new Command(async () => await NavigateToLogin()));

        public Task NavigateToLogin()
        {
            return ExecuteMethodAsync(nameof(NavigateToLogin), async () =>
            {
                // A Facebook sign-out always precedes the login page when CurrentUser is null;
                // when a user is present, the page is pushed directly.
                if(API.Application.CurrentUser == null)
                {
                    API.ViewPlatform.FacebookSignout();
                }
                await Navigation.PushAsync(new LoginPage(false));
            });
        }

        public Command NavigateToRegisterCommand => _navigateToRegisterCommand ?? (_navigateToRegisterCommand = new Command(async () => await NavigateToRegister()));

        public Task NavigateToRegister()
        {
            return ExecuteMethodAsync(nameof(NavigateToRegister), async () =>
            {
                // Same check as in NavigateToLogin; the two methods differ only in the true passed
                // to LoginPage.
                if (API.Application.CurrentUser == null)
                {
                    API.ViewPlatform.FacebookSignout();
                }
                await Navigation.PushAsync(new LoginPage(true));
            });
        }
        #endregion
    }
}
