using System;
using System.Threading;
using System.Threading.Tasks;
using Norrotec.StandIn.Api;
using Norrotec.StandIn.Device;
using Norrotec.SDK;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.Tests
{
    /// <summary>Small user journeys through the app's own screens, shared by the tests.</summary>
    public static class Steps
    {
        private static int _count;

        /// <summary>A US mobile number no other user of this run has ("512 555 0123" form, as a user types it).</summary>
        public static string NewPhoneNumber()
        {
            var n = Interlocked.Increment(ref _count);
            return $"{200 + (Environment.ProcessId % 700):000} 555 {n % 10000:0000}";
        }

        /// <summary>From the first-run onboarding: Sign up with email and password, up to the first registration step.</summary>
        public static async Task StartSignUpAsync(Phone phone, string email, string password)
        {
            await phone.WaitForAsync("OnboardingPage");
            await phone.TapAsync("SKIP");
            await phone.TapAsync("Sign up");
            await phone.TypeAsync("Email", email);
            await phone.TypeAsync("Password", password);
            await phone.TapAsync("Continue with email");
            await phone.WaitForAsync("Step 1 of 3");
        }

        /// <summary>The three registration steps (names, birthday and the optional gender, city / state / zip / terms), ending on SMS verification.</summary>
        public static async Task RegisterAsync(Phone phone, string gender = null)
        {
            await phone.TypeAsync("Your first name", "Ann");
            await phone.TypeAsync("Your last name", "Lee");
            await phone.TapAsync("Next");
            await phone.WaitForAsync("Step 2 of 3");
            await phone.TypeAsync("MM", "05");
            await phone.TypeAsync("DD", "17");
            await phone.TypeAsync("YYYY", "1990");
            if (gender != null)
            {
                await phone.PickAsync("Your gender preference (optional)", gender);
            }
            await phone.TapAsync("Next");
            await phone.WaitForAsync("Step 3 of 3");
            await phone.TypeAsync("City where you live", "Austin");
            await phone.PickAsync("Select state", "Texas");
            await phone.TypeAsync("Zip code", "73301");
            await phone.TapAsync("ic_check_square");
            await phone.TapAsync("Finish");
            await phone.WaitForAsync("Secure your account", TimeSpan.FromSeconds(20));
        }

        /// <summary>On SMSVerificationPage: the number (after +1), the code the server sent, on to the dashboard.</summary>
        public static async Task VerifyPhoneAsync(Phone phone, string number)
        {
            await phone.TypeAsync("+1", number);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("Confirm your number", TimeSpan.FromSeconds(20));
            await phone.TypeAsync("Enter SMS Code", ApiServer.LastSmsCode("+1" + number.Replace(" ", "")));
            await phone.TapAsync("Next");
            await phone.WaitForAsync("DashboardPage", TimeSpan.FromSeconds(20));
        }

        /// <summary>
        /// Registers a new user through the UI from a fresh install (onboarding, sign up, the three steps, phone
        /// verification) and ends on the dashboard. Returns the email and password it used.
        /// </summary>
        public static async Task<(string Email, string Password)> SignUpAsync(Phone phone, string gender = null)
        {
            var email = $"u{Guid.NewGuid():N}".Substring(0, 13) + "@example.com";
            const string password = "Secret123!";
            await StartSignUpAsync(phone, email, password);
            await RegisterAsync(phone, gender);
            await VerifyPhoneAsync(phone, NewPhoneNumber());
            return (email, password);
        }

        /// <summary>From the first-run onboarding: Log in with email and password, ending on the dashboard.</summary>
        public static async Task LogInAsync(Phone phone, string email, string password)
        {
            await phone.WaitForAsync("OnboardingPage");
            await phone.TapAsync("Log in");
            await phone.TypeAsync("Email", email);
            await phone.TypeAsync("Password", password);
            await phone.TapAsync("Log in with email");
            await phone.WaitForAsync("DashboardPage", TimeSpan.FromSeconds(20));
        }
    
        /// <summary>
        /// A user the server knows, made straight through the server's registration route (no UI), for tests that
        /// start from a log in, with a new email unless one is given. Returns the email and password.
        /// </summary>
        public static async Task<(string Email, string Password)> CreateUserAsync(string email = null)
        {
            email ??= $"u{Guid.NewGuid():N}".Substring(0, 13) + "@example.com";
            const string password = "Secret123!";
            var sdk = new NorrotecSDK(string.Empty, string.Empty, await AppFixture.ApiUrlAsync());
            var result = await sdk.ProtocolRegister.RegisterAsync(new RegisterInput { email = email, password = password, first_name = "Ann", last_name = "Lee", city = "Austin", zip_code = "73301" });
            if (!result.success)
            {
                throw new InvalidOperationException("The server refused the new user: " + result.message);
            }
            return (email, password);
        }

        /// <summary>The SDK signed in as this member, to read what the server keeps.</summary>
        public static async Task<NorrotecSDK> LoggedInSdkAsync((string Email, string Password) user)
        {
            var apiUrl = await AppFixture.ApiUrlAsync();
            var login = await new NorrotecSDK("", "", apiUrl).ProtocolAuthorize.LoginAsync(new AuthLoginInput { user = user.Email, password = user.Password });
            return new NorrotecSDK(login.item.api_key, login.item.api_secret, apiUrl);
        }

        /// <summary>A real picture for the camera to return (the stand-in server's seeded PNG).</summary>
        public static string CameraPicture => System.IO.Path.Combine(AppContext.BaseDirectory, "media", "label-blue.png");
    }
}
