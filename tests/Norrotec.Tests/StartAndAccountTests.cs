/*
 * Runs the start and account flows on phones from AppFixture: onboarding and the first-run
 * carousel, log in with its refusals and a restart, sign up through three registration steps, SMS
 * verification with a resend, and the hidden environment switch. Tests that span restarts reuse
 * one device directory. Some edit or read that directory's app_preferences.json between starts.
 * SMS codes come from ApiServer.LastSmsCode, and results on the server are checked through an SDK
 * logged in as the member.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Norrotec.StandIn.Api;
using Norrotec.StandIn.Device;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>
    /// The start, the first-run intro, log in, sign up, phone
    /// verification and the hidden environment choice on the login page.
    /// </summary>
    public class StartAndAccountTests
    {
        // Each read of the dashboard waits the whole settle time, so the tests
        // that reach it read with a shorter one.
        private static async Task<Phone> StartAsync(string deviceDir = null)
        {
            var phone = await AppFixture.StartAsync(deviceDir);
            // Four seconds instead of the fixture's settle time; every test here goes through this
            // method.
            phone.SettleTimeout = TimeSpan.FromSeconds(4);
            return phone;
        }

        /// <summary>
        /// Starts the phone, waits for onboarding, taps "Log in" and returns once the login page's
        /// "Welcome back" shows.
        /// </summary>
        private static async Task<Phone> OpenLogInAsync(string deviceDir = null)
        {
            var phone = await StartAsync(deviceDir);
            await phone.WaitForAsync("OnboardingPage");
            await phone.TapAsync("Log in");
            await phone.WaitForAsync("Welcome back");
            return phone;
        }

        // A fresh install opens on onboarding; a verification started and not finished opens on it again.
        [Fact]
        public async Task Start_FreshInstallShowsOnboarding_StartedVerificationReopensIt()
        {
            var deviceDir = AppFixture.NewDeviceDir();
            using (var phone = await StartAsync(deviceDir))
            {
                var screen = await phone.WaitForAsync("OnboardingPage");
                Assert.Contains("Easy to play", screen);
                // A unique address: "s" plus the first 11 hex digits of a GUID.
                await Steps.StartSignUpAsync(phone, $"s{Guid.NewGuid():N}".Substring(0, 12) + "@example.com", "Secret123!");
                // Registration is done but the number is not yet verified, so the second start
                // must open the SMS page, not onboarding.
                await Steps.RegisterAsync(phone);
            }
            using (var phone = await StartAsync(deviceDir))
            {
                var screen = await phone.WaitForAsync("SMSVerificationPage");
                Assert.Contains("Secure your account", screen);
            }
        }

        // Email and password of a known user land on the dashboard, and the user stored at log in
        // is the one the next start opens the dashboard for.
        [Fact]
        public async Task LogIn_WithEmailAndPassword_LandsOnDashboard_RestartOpensIt()
        {
            var (email, password) = await Steps.CreateUserAsync();
            var deviceDir = AppFixture.NewDeviceDir();
            string deviceToken;
            using (var phone = await StartAsync(deviceDir))
            {
                await Steps.LogInAsync(phone, email, password);
                Assert.Contains("DashboardPage", phone.LastScreen.Text);
                // The token is read right after log in, from the SDK the running app builds.
                deviceToken = SentDeviceToken();
            }
            using (var phone = await StartAsync(deviceDir))
            {
                await phone.WaitForAsync("DashboardPage");
                // The restart goes straight to the dashboard; onboarding must not appear first.
                Assert.DoesNotContain("OnboardingPage", phone.LastScreen.Text);
                // The phone sends the server the same device token as before the restart.
                Assert.Equal(deviceToken, SentDeviceToken());
            }
        }

        /// <summary>
        /// Builds an SDK from the running app and takes its one x-device-token header; Single
        /// throws if the header is missing or repeated.
        /// </summary>
        private static string SentDeviceToken() =>
            ((Norrotec.Native.MainApp)Xamarin.Forms.Application.Current).NorrotecApplication.GenerateSDK().CustomHeaders.Single(h => h.Key == "x-device-token").Value;

        // The three-page carousel (NEXT / PREV), then WelcomePage, which leads to sign up and to log in.
        [Fact]
        public async Task FirstRunIntro_CarouselThenWelcome_LeadsToSignUpAndLogIn()
        {
            using var phone = await StartAsync();
            await phone.WaitForAsync("carousel 1/3");
            await phone.TapAsync("NEXT");
            await phone.TapAsync("NEXT");
            // Two NEXT taps move from 1/3 to 3/3, whose page must show its own text.
            Assert.Contains("Easy to earn", await phone.WaitForAsync("carousel 3/3"));
            await phone.TapAsync("PREV");
            await phone.WaitForAsync("carousel 2/3");
            await phone.TapAsync("NEXT");
            // From 2/3, one NEXT reaches 3/3 and the second goes past the last page to
            // WelcomePage.
            await phone.TapAsync("NEXT");
            Assert.Contains("Welcome to Obvetix", await phone.WaitForAsync("WelcomePage"));
            await phone.TapAsync("Sign up");
            Assert.Contains("Continue with email", await phone.WaitForAsync("Create your account"));
            // Back from sign up has to return to WelcomePage, so its log in path can be checked
            // too.
            await phone.BackAsync();
            await phone.WaitForAsync("WelcomePage");
            await phone.TapAsync("Log in");
            Assert.Contains("Log in with email", await phone.WaitForAsync("Welcome back"));
        }

        [Fact]
        public async Task LogIn_WrongPassword_ShowsTheServersMessage()
        {
            var (email, _) = await Steps.CreateUserAsync();
            using var phone = await OpenLogInAsync();
            await phone.TypeAsync("Email", email);
            await phone.TypeAsync("Password", "Wrong123!");
            await phone.TapAsync("Log in with email");
            // Waits for a toast, which carries the server's message.
            var screen = await phone.WaitForAsync("toast:");
            Assert.Contains("The email or password you entered is incorrect.", screen);
            // The app stays on the login page after the refusal.
            Assert.Contains("LoginPage", screen);
        }

        [Theory]
        [InlineData("", "Secret123!")]
        [InlineData("someone@example.com", "")]
        public async Task LogIn_EmptyField_IsRefusedBeforeAnyRequest(string email, string password)
        {
            // Each case leaves exactly one of the two fields empty.
            using var phone = await OpenLogInAsync();
            await phone.TypeAsync("Email", email);
            await phone.TypeAsync("Password", password);
            var screen = await phone.TapAsync("Log in with email");
            // TapAsync returns the screen after the tap, and it must already hold the local
            // dialog.
            Assert.Contains("dialog \"Please complete required fields\"", screen);
            await phone.TapAsync("Ok");
            // No toast after the dialog closes, so no request reached the server; a server refusal
            // shows a toast, as the wrong-password test shows.
            Assert.DoesNotContain("toast:", await phone.ScreenAsync());
        }

        [Fact]
        public async Task LogIn_ForgotPassword_OpensTheBrowserAtItsPage()
        {
            using var phone = await OpenLogInAsync();
            var screen = await phone.TapAsync("Reset");
            // The screen text must show an outside VIEW intent to the forgot-password page, which
            // the app hands off to the browser.
            Assert.Contains("act=android.intent.action.VIEW dat=https://app.example/auth/forgot-password", screen);
        }

        // Facebook's stand-in answers "cancelled"; Apple sign-in is unavailable on Android, so its button is hidden.
        [Fact]
        public async Task LogIn_FacebookCancelled_StaysOnLoginWithoutError_AppleButtonHidden()
        {
            using var phone = await OpenLogInAsync();
            // The hidden button must not appear in the login page text.
            Assert.DoesNotContain("Sign in with Apple", phone.LastScreen.Text);
            var screen = await phone.TapAsync("Continue with Facebook");
            Assert.Contains("Welcome back", screen);
            Assert.DoesNotContain("toast:", screen);
            Assert.DoesNotContain("dialog", screen);
            // The cancel must leave no error in the UI either.
            Assert.Empty(phone.Ui.Errors);
        }

        // Sign up, the three registration steps with the state list and the privacy and terms pages, then SMS verification.
        [Fact]
        public async Task SignUp_ThreeStepsWithStatesTermsAndPrivacy_ThenSmsVerification()
        {
            using var phone = await StartAsync();
            // A unique address: "r" plus the first 11 hex digits of a GUID.
            var email = $"r{Guid.NewGuid():N}".Substring(0, 12) + "@example.com";
            await Steps.StartSignUpAsync(phone, email, "Secret123!");
            await phone.TypeAsync("Your first name", "Ann");
            await phone.TypeAsync("Your last name", "Lee");
            await phone.TapAsync("Next");
            await phone.TypeAsync("MM", "05");
            await phone.TypeAsync("DD", "17");
            await phone.TypeAsync("YYYY", "1990");
            // Picks the placeholder entry, so no gender is chosen.
            await phone.PickAsync("Your gender preference (optional)", "- Select Gender Preference -");
            await phone.TapAsync("Next");
            var screen = await phone.WaitForAsync("Step 3 of 3");
            // The state list on step 3 has to include Texas.
            Assert.Contains("Texas", screen);
            await phone.TapAsync("Privacy Policy");
            // Each legal link opens MenuWebPage at an address ending in privacy or terms; Back
            // returns to step 3 with its fields still to fill.
            Assert.Matches(@"web \S*privacy", await phone.WaitForAsync("MenuWebPage"));
            await phone.BackAsync();
            await phone.TapAsync("Terms Of Service");
            Assert.Matches(@"web \S*terms", await phone.WaitForAsync("MenuWebPage"));
            await phone.BackAsync();
            await phone.TypeAsync("City where you live", "Austin");
            await phone.PickAsync("Select state", "Texas");
            await phone.TypeAsync("Zip code", "73301");
            // Ticks the check box before Finish.
            await phone.TapAsync("ic_check_square");
            await phone.TapAsync("Finish");
            // Waits up to 20 seconds, because Finish registers on the server before the SMS page
            // shows.
            screen = await phone.WaitForAsync("SMSVerificationPage", TimeSpan.FromSeconds(20));
            Assert.Contains("Mobile number", screen);
            // The gender prompt is no choice: the member is registered with none.
            var self = await (await Steps.LoggedInSdkAsync((email, "Secret123!"))).ProtocolAuthorize.GetSelfAsync();
            Assert.Equal(Norrotec.SDK.Models.Gender.unknown, self.item.profile.gender);
        }

        [Theory]
        [InlineData("not-an-email", "Secret123!")]
        [InlineData("someone@example.com", "secret")]
        public async Task SignUp_InvalidEmailOrWeakPassword_IsRefused(string email, string password)
        {
            using var phone = await StartAsync();
            await phone.WaitForAsync("OnboardingPage");
            // Skips onboarding and opens sign up directly, so the invalid values are checked on
            // the first page.
            await phone.TapAsync("SKIP");
            await phone.TapAsync("Sign up");
            await phone.TypeAsync("Email", email);
            await phone.TypeAsync("Password", password);
            var screen = await phone.TapAsync("Continue with email");
            // The bad address or short password is refused by a local dialog.
            Assert.Contains("dialog \"Please complete required fields\"", screen);
            await phone.TapAsync("Ok");
            screen = await phone.ScreenAsync();
            // After the dialog the app stays on the same page, with the email button still there.
            Assert.Contains("LoginPage", screen);
            Assert.Contains("Continue with email", screen);
        }

        // The number with its country code, a wrong code refused with the server's message, the right code, home.
        [Fact]
        public async Task PhoneVerification_WrongCodeRefused_RightCodeGoesHome()
        {
            using var phone = await StartAsync();
            await Steps.StartSignUpAsync(phone, $"p{Guid.NewGuid():N}".Substring(0, 12) + "@example.com", "Secret123!");
            await Steps.RegisterAsync(phone);
            var number = Steps.NewPhoneNumber();
            await phone.TypeAsync("+1", number);
            await phone.TapAsync("Next");
            var screen = await phone.WaitForAsync("Confirm your number", TimeSpan.FromSeconds(20));
            // The server keys its codes by the number as sent: "+1" with no spaces.
            var sent = "+1" + number.Replace(" ", "");
            // The page shows the number with a space after the country code.
            Assert.Contains("+1 " + number.Replace(" ", ""), screen);
            var code = ApiServer.LastSmsCode(sent);
            // A code must have been sent to that number.
            Assert.NotNull(code);
            // A wrong code sure to differ from the real one: "000000", or "111111" when the real
            // code is "000000".
            await phone.TypeAsync("Enter SMS Code", code == "000000" ? "111111" : "000000");
            await phone.TapAsync("Next");
            // The server's refusal message appears while the page stays on "Confirm your number".
            Assert.Contains("Confirm your number", await phone.WaitForAsync("That code is not correct.", TimeSpan.FromSeconds(20)));
            // The right code typed into the same field then leads home.
            await phone.TypeAsync("Enter SMS Code", code);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("DashboardPage", TimeSpan.FromSeconds(20));
        }

        // Back on the code page once the resend wait is over, a new code is sent and that code goes home.
        [Fact]
        public async Task PhoneVerification_ResendCode_NewCodeGoesHome()
        {
            var deviceDir = AppFixture.NewDeviceDir();
            var number = Steps.NewPhoneNumber();
            using (var phone = await StartAsync(deviceDir))
            {
                await Steps.StartSignUpAsync(phone, $"n{Guid.NewGuid():N}".Substring(0, 12) + "@example.com", "Secret123!");
                await Steps.RegisterAsync(phone);
                await phone.TypeAsync("+1", number);
                await phone.TapAsync("Next");
                // The run ends on the code page, so the next start reopens it.
                await phone.WaitForAsync("Confirm your number", TimeSpan.FromSeconds(20));
            }
            // The code was sent five minutes ago.
            var preferences = Path.Combine(deviceDir, "files", "app_preferences.json");
            // Rewrites the stored verification_code_sent_date, in local time and
            // "yyyy-MM-ddTHH:mm:ss" format, to five minutes ago, so the next start offers a new
            // code.
            File.WriteAllText(preferences, Regex.Replace(File.ReadAllText(preferences), "\"verification_code_sent_date\":\"[^\"]*\"",
                "\"verification_code_sent_date\":\"" + DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-ddTHH:mm:ss") + "\""));
            using (var phone = await StartAsync(deviceDir))
            {
                await phone.WaitForAsync("Send a new code", TimeSpan.FromSeconds(20));
                await phone.TapAsync("Send a new code");
                // "Resend code in" shows the wait has started again after the new code was sent.
                await phone.WaitForAsync("Resend code in", TimeSpan.FromSeconds(20));
                // The last code sent to the number is now the new one, and it has to work.
                await phone.TypeAsync("Enter SMS Code", ApiServer.LastSmsCode("+1" + number.Replace(" ", "")));
                await phone.TapAsync("Next");
                await phone.WaitForAsync("DashboardPage", TimeSpan.FromSeconds(20));
            }
        }

        [Fact]
        public async Task PhoneVerification_EmptyNumber_IsRefused()
        {
            using var phone = await StartAsync();
            await Steps.StartSignUpAsync(phone, $"e{Guid.NewGuid():N}".Substring(0, 12) + "@example.com", "Secret123!");
            await Steps.RegisterAsync(phone);
            // Next with no number typed.
            var screen = await phone.TapAsync("Next");
            // The check is local: the message shows while the page stays on "Secure your account".
            Assert.Contains("Please enter a valid U.S. mobile number.", screen);
            Assert.Contains("Secure your account", screen);
        }

        // Seven taps on the login header open ApiChoicePopup; a switch is saved and the session ends.
        [Fact]
        public async Task EnvironmentSwitch_SevenHeaderTaps_SwitchIsSavedAndSessionEnds()
        {
            var deviceDir = AppFixture.NewDeviceDir();
            using var phone = await OpenLogInAsync(deviceDir);
            // Taps one to six on the header must not open the popup.
            for (var i = 0; i < 6; i++)
            {
                Assert.DoesNotContain("ApiChoicePopup", await phone.TapAsync("BoxView"));
            }
            // The seventh tap opens it.
            await phone.TapAsync("BoxView");
            await phone.WaitForAsync("popup ApiChoicePopup");
            await phone.TapAsync("Development");
            await phone.TapAsync("Change");
            // Changing the environment ends the session and returns the app to onboarding, with a
            // message naming the new environment.
            var screen = await phone.WaitForAsync("OnboardingPage");
            Assert.Contains("Switched to Development environment", screen);
            var preferences = File.ReadAllText(Path.Combine(deviceDir, "files", "app_preferences.json"));
            // The choice is saved on the device as is_production false.
            Assert.Contains("\"is_production\":false", preferences);
        }
    }
}
