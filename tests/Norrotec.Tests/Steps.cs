using System;
using System.Threading;
using System.Threading.Tasks;
using Norrotec.StandIn.Api;
using Norrotec.StandIn.Device;
using Norrotec.SDK;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.Tests
{
    /// <summary>Small user journeys through the app's own screens, shared by the job tests.</summary>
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

        /// <summary>The three registration steps (names, birthday, city / state / zip / terms), ending on SMS verification.</summary>
        public static async Task RegisterAsync(Phone phone)
        {
            await phone.TypeAsync("Your first name", "Ann");
            await phone.TypeAsync("Your last name", "Lee");
            await phone.TapAsync("Next");
            await phone.WaitForAsync("Step 2 of 3");
            await phone.TypeAsync("MM", "05");
            await phone.TypeAsync("DD", "17");
            await phone.TypeAsync("YYYY", "1990");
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
        public static async Task<(string Email, string Password)> SignUpAsync(Phone phone)
        {
            var email = $"u{Guid.NewGuid():N}".Substring(0, 13) + "@example.com";
            const string password = "Secret123!";
            await StartSignUpAsync(phone, email, password);
            await RegisterAsync(phone);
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
        /// A user the server knows, made straight through the server's registration route (no UI), for jobs that
        /// start from a log in. Returns the email and password.
        /// </summary>
        public static async Task<(string Email, string Password)> CreateUserAsync()
        {
            var email = $"u{Guid.NewGuid():N}".Substring(0, 13) + "@example.com";
            const string password = "Secret123!";
            var sdk = new NorrotecSDK(string.Empty, string.Empty, await AppFixture.ApiUrlAsync());
            var result = await sdk.ProtocolRegister.RegisterAsync(new RegisterInput { email = email, password = password, first_name = "Ann", last_name = "Lee", city = "Austin", zip_code = "73301" });
            if (!result.success)
            {
                throw new InvalidOperationException("The server refused the new user: " + result.message);
            }
            return (email, password);
        }
    }
}
