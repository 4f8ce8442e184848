using System;
using System.Threading.Tasks;
using Norrotec.StandIn.Api;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>Jobs 1-5 and the environment switch: start, first-run intro, log in, sign up, phone verification.</summary>
    public class StartAndAccountTests
    {
        [Fact]
        public async Task SignUp_ThreeStepsThenSmsVerification_EndsOnDashboard()
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            using var phone = await AppFixture.StartAsync();
            Console.WriteLine("start " + sw.Elapsed);
            await Steps.StartSignUpAsync(phone, "zz" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com", "Secret123!");
            Console.WriteLine("startsignup " + sw.Elapsed);
            async Task T(string n, Func<Task> a) { var t0 = sw.Elapsed; await a(); Console.WriteLine(n + " " + (sw.Elapsed - t0)); }
            await T("first", () => phone.TypeAsync("Your first name", "Ann"));
            await T("last", () => phone.TypeAsync("Your last name", "Lee"));
            await T("next", () => phone.TapAsync("Next"));
            await T("mm", () => phone.TypeAsync("MM", "05"));
            await T("dd", () => phone.TypeAsync("DD", "17"));
            await T("yy", () => phone.TypeAsync("YYYY", "1990"));
            await T("next2", () => phone.TapAsync("Next"));
            await T("city", () => phone.TypeAsync("City where you live", "Austin"));
            await T("state", () => phone.PickAsync("Select state", "Texas"));
            await T("zip", () => phone.TypeAsync("Zip code", "73301"));
            await T("check", () => phone.TapAsync("ic_check_square"));
            await T("finish", () => phone.TapAsync("Finish"));
            await T("wait", () => phone.WaitForAsync("Secure your account", TimeSpan.FromSeconds(20)));
            var num = Steps.NewPhoneNumber();
            await T("num", () => phone.TypeAsync("+1", num));
            await T("next3", () => phone.TapAsync("Next"));
            await T("wait3", () => phone.WaitForAsync("Confirm your number", TimeSpan.FromSeconds(20)));
            await T("code", () => phone.TypeAsync("Enter SMS Code", ApiServer.LastSmsCode("+1" + num.Replace(" ", ""))));
            await T("next4", () => phone.TapAsync("Next"));
            await T("wait4", () => phone.WaitForAsync("DashboardPage", TimeSpan.FromSeconds(20)));
            Console.WriteLine("register " + sw.Elapsed);
            Console.WriteLine("verify " + sw.Elapsed);
            Console.WriteLine(await phone.ScreenAsync());
            Assert.Contains("DashboardPage", await phone.ScreenAsync());
        }
    }
}
