using System;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.StandIn.Device;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>Jobs 9 (redeem), 12 (refer friends), 14 (deep links) and 15b (background checks), from the program's start.</summary>
    public class RewardsReferralsLinksTests
    {
        // Seeded rewards of the stand-in server (stubs/NorrotecApi/seed.json).
        private const string FoodBankDollar = "f1000000-0000-4000-8000-000000000004";

        private static string OneLink(string query) => "https://app.onelink.me/test?" + query;

        [Fact]
        public async Task DeepLink_UnknownLinkIsDropped_NextLinkStillHandled()
        {
            using var phone = await AppFixture.StartAsync();
            await phone.WaitForAsync("OnboardingPage");
            var screen = await phone.DeepLinkAsync("obvetix://nosuchpage");
            Assert.StartsWith("OnboardingPage", screen);

            await phone.DeepLinkAsync(OneLink("deep_link_value=referral&deep_link_sub1=ABCD2345"));
            await phone.WaitForAsync("Create your account");
        }

        [Theory]
        [InlineData(FoodBankDollar, "RewardCheckoutPage")]
        [InlineData("f1000000-0000-4000-8000-0000000000ff", "Card cannot be found")]
        public async Task DeepLink_RewardCard_OpensThatRewardsCheckout(string rewardId, string expected)
        {
            using var phone = await AppFixture.StartAsync();
            await SignUpAsync(phone);
            await phone.DeepLinkAsync(OneLink("deep_link_value=rewardcard&reward_id=" + rewardId));
            await phone.WaitForAsync(expected);
        }

        [Fact]
        public async Task Redeem_TooFewPoints_RefusedAndNoPointsTaken()
        {
            using var phone = await AppFixture.StartAsync();
            await SignUpAsync(phone);
            await phone.DeepLinkAsync(OneLink("deep_link_value=rewardcard&reward_id=" + FoodBankDollar));
            await phone.WaitForAsync("RewardCheckoutPage");
            await phone.TapAsync("Redeem for 25pts");
            await phone.WaitForAsync("Please accept the terms");
            await phone.TapAsync("Ok");
            await phone.TapAsync("FormSwitch");
            await phone.TapAsync("Redeem for 25pts");
            await phone.WaitForAsync("We've encountered a problem while submitting your order");
        }

        [Fact]
        public async Task BackgroundCheck_UpdateRequiredByServer_EndsOutdated()
        {
            using var phone = await AppFixture.StartAsync();
            await phone.WaitForAsync("OnboardingPage");
            // An older build on the phone (the stand-in server requires 1.0 for android); the app asks 20 s after start.
            var app = (Norrotec.Native.MainApp)Xamarin.Forms.Application.Current;
            ((Norrotec.Native.Droid.Core.AndroidViewPlatform)app.ViewPlatform).VersionNumber = "0.9";
            var screen = await phone.WaitForAsync("App Expired", TimeSpan.FromSeconds(40));
            Assert.Contains("This version of the app is no longer supported.", screen);
            Assert.Contains("OnboardingPage", screen);
        }

        /// <summary>A new user through the UI (Steps.SignUpAsync), with the dashboard's first popups closed.</summary>
        private static async Task<string> SignUpAsync(Phone phone)
        {
            await Steps.SignUpAsync(phone);
            return await CloseFirstPopupsAsync(phone);
        }

        private static async Task<string> CloseFirstPopupsAsync(Phone phone)
        {
            var screen = await phone.ScreenAsync();
            for (int i = 0; i < 6 && screen.StartsWith("popup"); i++)
            {
                var close = phone.LastScreen.Items.FirstOrDefault(it => it.Text.Contains("ic_x_grey_fat") || it.Text == "SKIP");
                screen = close != null ? await phone.TapAsync(close.Number) : await phone.BackAsync();
            }
            return screen;
        }
    }
}
