using System;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.StandIn.Api;
using Norrotec.StandIn.Device;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>Jobs 10 (profile), 11 (verify identity) and 13 (menu, sign out), from the program's start.</summary>
    public class ProfileVerifyMenuTests
    {
        [Fact]
        public async Task Profile_IntroFormSaveCompleteOverview()
        {
            using var phone = await AppFixture.StartAsync();
            await SignUpAsync(phone);
            await OpenMenuAsync(phone);
            await phone.TapAsync("Profile");
            await phone.WaitForAsync("Complete your profile");
            var screen = await phone.TapAsync(2);
            screen = await phone.ScreenAsync();
            Assert.True(false, screen + "\n" + string.Join("\n", Microsoft.AppCenter.Crashes.Crashes.TrackedErrors.Select(e => e.ToString())));
        }

        /// <summary>A new user through the UI (Steps.SignUpAsync), with the dashboard's first popups closed.</summary>
        private static async Task<string> SignUpAsync(Phone phone)
        {
            await Steps.SignUpAsync(phone);
            var screen = await phone.ScreenAsync();
            for (int i = 0; i < 6 && screen.StartsWith("popup"); i++)
            {
                var close = phone.LastScreen.Items.FirstOrDefault(it => it.Text.Contains("ic_x_grey_fat") || it.Text == "SKIP");
                screen = close != null ? await phone.TapAsync(close.Number) : await phone.BackAsync();
            }
            return screen;
        }

        private static async Task<string> OpenMenuAsync(Phone phone)
        {
            await phone.TapAsync("CachedImage");
            return await phone.WaitForAsync("Log out");
        }
    }
}
