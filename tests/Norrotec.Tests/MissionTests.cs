using System;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.StandIn.Device;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>The dashboard, doing missions, resuming one (a new member signed up through the UI).</summary>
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
            // The five seeded missions, one tile each; a new member's persona is not gamified, so the third tab is Redeem.
            Assert.Equal(5, board.Split('\n').Count(l => l.Contains("tap TileFragment")));
            Assert.Contains("\"In Progress\"", board);
            Assert.Contains("\"Redeem\"", board);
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

        private static readonly Guid KitchenBrand = Guid.Parse("b1000000-0000-4000-8000-000000000001");
        private static readonly Guid KitchenSurvey = Guid.Parse("a1000000-0000-4000-8000-000000000005");

        /// <summary>Skips the four missions the board offers first, then starts the Kitchen survey (five questions); returns its first question.</summary>
        private static async Task<string> StartKitchenSurveyAsync(Phone phone)
        {
            for (var i = 0; i < 4; i++)
            {
                await phone.TapAsync("TileFragment");
                await phone.TapAsync("SKIP");
                await phone.TapAsync("Okay");
            }
            var screen = await phone.TapAsync("TileFragment");
            Assert.Contains("Kitchen survey", screen);
            return await phone.TapAsync("Start survey");
        }

        /// <summary>Taps the n-th (from 1) button reading text, e.g. the same scale value in the n-th grid row.</summary>
        private static Task<string> TapNthAsync(Phone phone, string text, int n)
        {
            return phone.TapAsync(phone.LastScreen.Items.Where(i => i.Text == text).ElementAt(n - 1).Number);
        }

        /// <summary>The grid scale question: one value a row (Taste 5, Price 3, Packaging 2), then submit; returns the next question.</summary>
        private static async Task<string> AnswerGridScaleAsync(Phone phone)
        {
            await TapNthAsync(phone, "5", 1);
            await TapNthAsync(phone, "3", 2);
            await TapNthAsync(phone, "2", 3);
            return await phone.TapAsync("ic_check_enabled");
        }

        /// <summary>The grid rank question: Crunchy 1st, Sweet 2nd, Salty 3rd, then submit; returns the next question.</summary>
        private static async Task<string> AnswerGridRankAsync(Phone phone)
        {
            await phone.TapAsync("Crunchy");
            await phone.TapAsync("1st");
            await phone.TapAsync("Sweet");
            await phone.TapAsync("2nd");
            await phone.TapAsync("Salty");
            await phone.TapAsync("3rd");
            return await phone.TapAsync("ic_check_enabled");
        }

        /// <summary>The image preroll (view the picture, continue), then the open-ended answer; returns the next question.</summary>
        private static async Task<string> AnswerOpenEndedAfterPrerollAsync(Phone phone)
        {
            await phone.TapAsync("TAP TO VIEW");
            await phone.WaitForAsync("PrerollContinueButton");
            var screen = await phone.TapAsync("PrerollContinueButton");
            Assert.Contains("What would make a snack perfect for movie night?", screen);
            await phone.TypeAsync("Your idea", "Salty popcorn with a little chocolate");
            return await phone.TapAsync("ic_check_enabled");
        }

        /// <summary>The member's points and the Kitchen survey as the server keeps them.</summary>
        private static async Task<(int Points, DateTime? Completed)> ServerStateAsync(string email, string password)
        {
            var sdk = await Steps.LoggedInSdkAsync((email, password));
            var self = await sdk.ProtocolAuthorize.GetSelfAsync();
            var survey = await sdk.ProtocolRespond.GetForPerformingAsync(KitchenBrand, KitchenSurvey);
            return (self.item.total_points, survey.item.completed_utc);
        }

        [Fact]
        public async Task Survey_EveryQuestionKindToTheEndPageWithTheServersPoints()
        {
            using var phone = await AppFixture.StartAsync();
            var (email, password) = await Steps.SignUpAsync(phone);
            await ClearPopupsAsync(phone);

            var screen = await StartKitchenSurveyAsync(phone);
            Assert.Contains("How likely are you to recommend your favourite snack to a friend?", screen);
            await phone.TapAsync("5");
            screen = await phone.TapAsync("ic_check_enabled");

            // Grid scale: the buttons read the scale values, the ends its labels.
            Assert.Contains("Rate these for the snack you buy most.", screen);
            Assert.Equal(3, screen.Split('\n').Count(l => l.EndsWith("tap \"5\"")));
            Assert.Contains("Poor", screen);
            Assert.Contains("Great", screen);
            screen = await AnswerGridScaleAsync(phone);

            Assert.Contains("Rank these from most to least favourite.", screen);
            screen = await AnswerGridRankAsync(phone);
            Assert.Contains("Look at the picture, then answer.", screen);
            screen = await AnswerOpenEndedAfterPrerollAsync(phone);

            // Photo: the camera returns a picture, it is reviewed, captioned and uploaded.
            Assert.Contains("Take a photo of your snack shelf or cupboard.", screen);
            phone.Photo(Steps.CameraPicture);
            screen = await phone.TapAsync("LAUNCH CAMERA");
            Assert.Contains("popup PhotoPopupChoiceFragment", screen);
            Assert.Contains("Take photo", screen);
            screen = await phone.TapAsync(1);
            Assert.Contains("Retake", screen);
            await phone.TapAsync("Next");
            await phone.TypeAsync("Type your caption here...", "Top shelf of the pantry");
            await phone.TapAsync("ic_check_enabled");
            screen = await phone.WaitForAsync("SurveyEndPage", TimeSpan.FromSeconds(20));

            // The last answer completes the survey: its 5 points plus the survey's 50.
            Assert.Contains("You've earned 55 points.", screen);
            var server = await ServerStateAsync(email, password);
            Assert.Equal(5 * 5 + 50, server.Points);
            Assert.NotNull(server.Completed);
            screen = await phone.TapAsync("Done");
            Assert.StartsWith("DashboardPage", screen);
            Assert.Contains("\n  75\n", screen);
        }

        [Fact]
        public async Task Survey_LeftHalfDone_ResumesAtTheSameQuestion()
        {
            using var phone = await AppFixture.StartAsync();
            var (email, password) = await Steps.SignUpAsync(phone);
            await ClearPopupsAsync(phone);

            await StartKitchenSurveyAsync(phone);
            await phone.TapAsync("5");
            await phone.TapAsync("ic_check_enabled");
            await AnswerGridScaleAsync(phone);
            var screen = await AnswerGridRankAsync(phone);
            Assert.Contains("Look at the picture, then answer.", screen);
            await phone.TapAsync("CloseView");
            screen = await phone.TapAsync("Okay");
            Assert.StartsWith("DashboardPage", screen);

            screen = await phone.TapAsync("In Progress");
            Assert.Contains("Kitchen survey", screen);
            // Back on the board the paused survey gets no new tile: the board stays empty.
            screen = await phone.TapAsync("Actions");
            Assert.Contains("Want more questions?", screen);
            await phone.TapAsync("In Progress");
            screen = await phone.TapAsync("Kitchen survey");
            Assert.Contains("Resume survey", screen);
            // Not now [1], Resume [2]: each a tap area over its label.
            screen = await phone.TapAsync(2);
            Assert.Contains("Look at the picture, then answer.", screen);
            screen = await AnswerOpenEndedAfterPrerollAsync(phone);
            Assert.StartsWith("ActionPhotoAcquisitionPage", screen);
            Assert.Equal(4 * 5, (await ServerStateAsync(email, password)).Points);
        }
    }
}
