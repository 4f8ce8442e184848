using System;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.StandIn.Api;
using Xunit;
using Xunit.Abstractions;

namespace Norrotec.Tests
{
    /// <summary>Jobs 9 (redeem), 12 (refer friends), 14 (deep links), 15b (background checks).</summary>
    public class RewardsReferralsLinksTests
    {
        private readonly ITestOutputHelper _out;

        public RewardsReferralsLinksTests(ITestOutputHelper output)
        {
            _out = output;
        }

        [Fact]
        public async Task Probe()
        {
            using var phone = await AppFixture.StartAsync();
            await phone.TapAsync("SKIP");
            await phone.TapAsync("Sign up");
            var email = $"jc-{Guid.NewGuid():N}@example.com";
            await phone.TypeAsync("Email", email);
            await phone.TypeAsync("Password", "Passw0rd!");
            await phone.TapAsync("Continue with email");
            await phone.TypeAsync("Your first name", "Jane");
            await phone.TypeAsync("Your last name", "Cee");
            await phone.TapAsync("Next");
            await phone.TypeAsync("MM", "04");
            await phone.TypeAsync("DD", "12");
            await phone.TypeAsync("YYYY", "1990");
            await phone.TapAsync("Next");
            await phone.TypeAsync("City where you live", "Austin");
            await phone.PickAsync("Select state", "Texas");
            await phone.TypeAsync("Zip code", "73301");
            await phone.TapAsync(9);
            await phone.TapAsync("Finish");
            await phone.WaitForAsync("Mobile number");
            var number = "512555" + new Random().Next(1000, 9999);
            await phone.TypeAsync(3, number);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("Enter SMS Code");
            await phone.TypeAsync(4, ApiServer.LastSmsCode("+1" + number));
            await phone.TapAsync("Next");
            _out.WriteLine(await phone.ScreenAsync());
            foreach (var e in Microsoft.AppCenter.Crashes.Crashes.TrackedErrors)
            {
                _out.WriteLine(e.ToString());
            }
        }
    }
}
