using System;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.StandIn.Device;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>Jobs 6-8: the dashboard, doing missions, resuming one (a new member signed up through the UI).</summary>
    public class MissionTests
    {
        /// <summary>Closes what a new member's dashboard opens over the board (verify popup, announcement, welcome); returns what it saw.</summary>
        private static async Task<string> ClearPopupsAsync(Phone phone)
        {
            var seen = string.Empty;
            for (var i = 0; i < 10; i++)
            {
                var screen = await phone.ScreenAsync();
                if (screen.StartsWith("DashboardPage"))
                {
                    break;
                }
                seen += screen;
                if (screen.Contains("popup GetVerifiedPopup"))
                {
                    await phone.TapAsync("Get Started");
                }
                else if (screen.Contains("popup InternalAppAnnouncementPopup"))
                {
                    await phone.TapAsync("ic_x_grey_fat");
                }
                else if (screen.Contains("popup WelcomePopup"))
                {
                    await phone.TapAsync("SKIP");
                }
                else
                {
                    await phone.BackAsync();
                }
            }
            return seen;
        }

        private static async Task<Phone> NewMemberOnBoardAsync()
        {
            var phone = await AppFixture.StartAsync();
            await Steps.SignUpAsync(phone);
            await ClearPopupsAsync(phone);
            return phone;
        }

        [Fact]
        public async Task Dashboard_ShowsBoardTabsAndNewMemberPopups()
        {
            using var phone = await AppFixture.StartAsync();
            await Steps.SignUpAsync(phone);
            var seen = await ClearPopupsAsync(phone);

            Assert.Contains("Welcome to Obvetix", seen);
            Assert.Contains("Rewards arrive faster", seen);
            Assert.Contains("It's time to get verified", seen);
            var board = await phone.ScreenAsync();
            // The five seeded missions, one tile each; the third tab is Redeem, or Rewards once the persona says gamified.
            Assert.Equal(5, board.Split('\n').Count(l => l.Contains("tap TileFragment")));
            Assert.Contains("\"In Progress\"", board);
            Assert.True(board.Contains("\"Redeem\"") || board.Contains("\"Rewards\""), board);
            var inProgress = await phone.TapAsync("In Progress");
            Assert.Contains("You're all set!", inProgress);
        }

        [Fact]
        public async Task Mission_SkipOneThenAnswerImageChoiceAfterPhotoPreroll()
        {
            using var phone = await NewMemberOnBoardAsync();

            // Morning drink: a plain multiple choice; skip it.
            var screen = await phone.TapAsync("TileFragment");
            Assert.Contains("What do you drink first thing in the morning?", screen);
            await phone.TapAsync("SKIP");
            screen = await phone.TapAsync("Okay");
            Assert.StartsWith("DashboardPage", screen);
            Assert.Equal(4, screen.Split('\n').Count(l => l.Contains("tap TileFragment")));

            // Pick a label: photo preroll (splash, photo viewer), then image answers.
            screen = await phone.TapAsync("TileFragment");
            Assert.Contains("Look at the shelf photo, then choose.", screen);
            screen = await phone.TapAsync("TAP TO VIEW");
            screen = await phone.WaitForAsync("PrerollContinueButton");
            Assert.Contains("preroll-shelf.png", screen);
            screen = await phone.TapAsync("PrerollContinueButton");
            Assert.Contains("Which label catches your eye first?", screen);
            await phone.TapAsync("BouncelessCollectionView");
            screen = await phone.TapAsync("ic_check_enabled");
            Assert.StartsWith("DashboardPage", screen);
            Assert.Contains("15", screen);
        }

        [Fact]
        public async Task MultipleChoice_NoSubmitUntilAnAnswerIsChosen()
        {
            using var phone = await NewMemberOnBoardAsync();

            var screen = await phone.TapAsync("TileFragment");
            Assert.Contains("What do you drink first thing in the morning?", screen);
            Assert.DoesNotContain("ic_check_enabled", screen);
            screen = await phone.TapAsync("Tea");
            Assert.Contains("ic_check_enabled", screen);
            screen = await phone.TapAsync("ic_check_enabled");
            Assert.StartsWith("DashboardPage", screen);
            Assert.Contains("\n  10\n", screen);
        }
    }
}
