/*
 * Drives the app end to end on phones started by AppFixture, covering deep links, referrals
 * between two devices, reward redemption and the server's version check. Each test acts through
 * taps, typed text and deep links, and reads the screen text that WaitForAsync, TapAsync and
 * ScreenAsync return. The private helpers chain common paths. SignUpAsync and
 * CloseFirstPopupsAsync reach a clear dashboard, and SignUpFromLinkAsync registers from a link.
 * NewReferralCodeAsync and ServerPointsAsync use the SDK to make a referrer and to read point
 * totals from the server, apart from the UI. Tests that span restarts reuse one directory from
 * AppFixture.NewDeviceDir, so later starts find the earlier session.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.StandIn.Device;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>Redeeming, referring friends, deep links and the background checks, from the program's start.</summary>
    public class RewardsReferralsLinksTests
    {
        // Seeded rewards of the stand-in server (stubs/NorrotecApi/seed.json).
        private const string FoodBankDollar = "f1000000-0000-4000-8000-000000000004";

        /// <summary>
        /// Builds a deep link on the shared-link host with the given query, for example
        /// "deep_link_value=rewardsgiftcards" or a referral value with its code in deep_link_sub1.
        /// </summary>
        private static string OneLink(string query) => "https://app.onelink.me/test?" + query;

        [Fact]
        public async Task DeepLink_UnknownLinkIsDropped_NextLinkStillHandled()
        {
            using var phone = await AppFixture.StartAsync();
            await phone.WaitForAsync("OnboardingPage");
            // An unknown link must leave the app where it was, so the screen returned after it
            // still starts with OnboardingPage.
            var screen = await phone.DeepLinkAsync("obvetix://nosuchpage");
            Assert.StartsWith("OnboardingPage", screen);

            // A valid referral link opened right after must still be handled and must reach the
            // sign-up page, which shows the unknown link did not block later ones.
            await phone.DeepLinkAsync(OneLink("deep_link_value=referral&deep_link_sub1=ABCD2345"));
            await phone.WaitForAsync("Create your account");
        }

        [Fact]
        public async Task ReferFriends_SharedLink_FriendSignsUpWithIt_ShowsInMyReferrals()
        {
            // The referrer's directory is kept so the third start reopens the same signed-in
            // session and lands on the dashboard without logging in.
            var myDevice = AppFixture.NewDeviceDir();
            string link;
            // A unique address per run: "f" plus a 32-digit hex GUID, cut to 13 characters, which
            // leaves 12 hex digits after the "f".
            var friendEmail = $"f{Guid.NewGuid():N}".Substring(0, 13) + "@example.com";
            using (var phone = await AppFixture.StartAsync(myDevice))
            {
                await SignUpAsync(phone);
                await OpenReferralsAsync(phone);
                await phone.WaitForAsync("You have no referrals yet.");
                await phone.TapAsync("Invite friends");
                // Share.Shared holds the texts the app handed to sharing; the last one containing
                // the link host is taken as the invite.
                link = Xamarin.Essentials.Share.Shared.Last(s => s.Contains("onelink"));
                Assert.Contains("deep_link_value=referral", link);
            }

            // The friend opens the shared link on a new phone: the sign-up page, with the token kept for registration.
            using (var friend = await AppFixture.StartAsync())
            {
                // The shared text can hold words around the link, so it is split on spaces and
                // newlines and only the piece with the link host is opened on the friend's phone.
                await SignUpFromLinkAsync(friend, link.Split(' ', '\n').First(s => s.Contains("onelink")), friendEmail);
            }

            using (var phone = await AppFixture.StartAsync(myDevice))
            {
                // Waits up to 20 seconds, because the restart has to restore the stored session
                // before the dashboard appears.
                await phone.WaitForAsync("DashboardPage", TimeSpan.FromSeconds(20));
                await CloseFirstPopupsAsync(phone);
                await OpenReferralsAsync(phone);
                // The friend's row: who joined, the referral's state and my points for it.
                var screen = await phone.WaitForAsync(friendEmail);
                // The asserts look only at the text from the friend's address onward, so the state
                // and the points must come after it, in that friend's row.
                var row = screen.Substring(screen.IndexOf(friendEmail));
                Assert.Contains("Waiting", row);
                // The points must fill a whole line, with the screen text's two-space indent, so
                // 200 inside a longer number such as 1200 would not pass.
                Assert.Contains("\n  200\n", row);
                Assert.DoesNotContain("You have no referrals yet.", screen);
            }
        }

        /// <summary>
        /// The first case has to open the checkout page of a seeded reward; the second, with an id
        /// ending in ff, expects the not-found message instead.
        /// </summary>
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
        public async Task DeepLink_RewardsTab_FromReferralsPage_OpensTheGiftCards()
        {
            using var phone = await AppFixture.StartAsync();
            await SignUpAsync(phone);
            // The link is opened while the referrals page is showing, so it has to move the app
            // off that page and onto the gift card list.
            await OpenReferralsAsync(phone);
            await phone.DeepLinkAsync(OneLink("deep_link_value=rewardsgiftcards"));
            await phone.WaitForAsync("$1 donation to a food bank");
        }

        [Fact]
        public async Task Redeem_TooFewPoints_RefusedAndNoPointsTaken()
        {
            using var phone = await AppFixture.StartAsync();
            // The address is kept so the server's point total can be read afterwards; a new member
            // starts with none.
            var (email, _) = await Steps.SignUpAsync(phone);
            await CloseFirstPopupsAsync(phone);
            await phone.DeepLinkAsync(OneLink("deep_link_value=rewardcard&reward_id=" + FoodBankDollar));
            await phone.WaitForAsync("RewardCheckoutPage");
            // The first tap, with the terms not yet accepted, must be stopped by a dialog before
            // any order is sent.
            await phone.TapAsync("Redeem for 25pts");
            await phone.WaitForAsync("Please accept the terms");
            await phone.TapAsync("Ok");
            // FormSwitch accepts the terms, so the second tap reaches the server, and the server
            // refuses it because the member cannot pay 25 points.
            await phone.TapAsync("FormSwitch");
            await phone.TapAsync("Redeem for 25pts");
            await phone.WaitForAsync("We've encountered a problem while submitting your order");
            // The server total is still 0, so the refused order took no points.
            Assert.Equal(0, await ServerPointsAsync(email));
        }

        [Fact]
        public async Task Redeem_VerifiedWithPoints_OrderCompletePointsTaken_ReviewOnTheNextOrder()
        {
            // 100 points: signed up with a member's referral code, given once verified by face photos.
            var email = $"r{Guid.NewGuid():N}".Substring(0, 13) + "@example.com";
            using var phone = await AppFixture.StartAsync();
            // Signing up from a referral link that carries another member's new code is what gives
            // this member the points once verified.
            await SignUpFromLinkAsync(phone, OneLink("deep_link_value=referral&deep_link_sub1=" + await NewReferralCodeAsync()), email);
            await Steps.VerifyPhoneAsync(phone, Steps.NewPhoneNumber());
            await phone.TapAsync("Get Started");
            await CloseFirstPopupsAsync(phone);
            await phone.TapAsync("Photo Verify");
            await phone.TapAsync("Continue");
            phone.Photo(Steps.CameraPicture);
            await phone.TapAsync("Next");
            // Each photo step waits up to 30 seconds, because the next page only appears after the
            // photo has been handled.
            await phone.WaitForAsync("take a selfie with a smile", TimeSpan.FromSeconds(30));
            phone.Photo(Steps.CameraPicture);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("You're verified!", TimeSpan.FromSeconds(30));
            await phone.TapAsync("Back to actions");
            await phone.TapAsync("Redeem");

            // The first order costs 25 points: 100 - 25 = 75 on the server.
            await OrderFoodBankDollarAsync(phone);
            await phone.WaitForAsync("Order complete!");
            Assert.Equal(75, await ServerPointsAsync(email));

            // The review popup comes with the next order of a verified member who has had a reward.
            await phone.TapAsync("Back to Redeem");
            // The second order takes 25 more, 75 - 25 = 50, and it is this order that brings up
            // the review popup.
            await OrderFoodBankDollarAsync(phone);
            await phone.WaitForAsync("Do you love Obvetix?");
            Assert.Equal(50, await ServerPointsAsync(email));
        }

        [Fact]
        public async Task RewardsTab_BadgesMember_ShowsOverviewAchievementsAndGiftCards()
        {
            // The stand-in server gives badges@example.com the badges persona (seed.json rewards_beta_by_email).
            var (email, password) = await Steps.CreateUserAsync("badges@example.com");
            using var phone = await AppFixture.StartAsync();
            await Steps.LogInAsync(phone, email, password);
            await CloseFirstPopupsAsync(phone);
            // Waits for the prompt to tap Rewards, so the tab exists before it is tapped.
            await phone.WaitForAsync("tap \"Rewards\"");
            await phone.TapAsync("Rewards");
            var screen = await phone.WaitForAsync("Achievements");
            // The level text has newlines and two-space indents because the screen text puts each
            // item on its own indented line; it must show Level 1 with 0 of its 2 Taps.
            foreach (var text in new[] { "Points available", "Longest Streak", "Taps collected", "Level 1\n  2 Taps\n  0/2 Taps", "50 Taps", "You're 1000 points away", "Invite friends to join", "Cards issued by NGS Services LLC." })
            {
                Assert.Contains(text, screen);
            }
            // Only the first level may be shown to this member.
            Assert.DoesNotContain("Level 2", screen);
            await phone.TapAsync("Gift cards");
            await phone.WaitForAsync("$1 donation to a food bank");
        }

        [Fact]
        public async Task DeepLink_FromLaunchIntent_OpensSupportWithTheServersConfig()
        {
            // Launched by a link before any account exists: the app keeps it and goes there once the
            // new member's dashboard has its missions.
            using var phone = await AppFixture.StartAsync(deepLink: "obvetix://support");
            await Steps.StartSignUpAsync(phone, $"s{Guid.NewGuid():N}".Substring(0, 13) + "@example.com", "Secret123!");
            await Steps.RegisterAsync(phone);
            var number = Steps.NewPhoneNumber();
            await phone.TypeAsync("+1", number);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("Confirm your number", TimeSpan.FromSeconds(20));
            // LastSmsCode looks the code up by the number as it was sent: "+1" followed by the
            // digits with spaces removed.
            await phone.TypeAsync("Enter SMS Code", Norrotec.StandIn.Api.ApiServer.LastSmsCode("+1" + number.Replace(" ", "")));
            await phone.TapAsync("Next");
            // The support page is the feedback_url of the app config the server sent (fetched in the
            // background after the start), not the app's built-in default.
            await phone.WaitForAsync("MenuWebPage", TimeSpan.FromSeconds(40));
            await CloseFirstPopupsAsync(phone);
            // The page address has to be the server's support page, which shows the fetched config
            // was used.
            await phone.WaitForAsync("media/support.html");
        }

        [Fact]
        public async Task BackgroundCheck_UpdateRequiredByServer_EndsOutdated()
        {
            using var phone = await AppFixture.StartAsync();
            await phone.WaitForAsync("OnboardingPage");
            // An older build on the phone (the stand-in server requires 1.0 for android); the app asks 20 s after start.
            var app = (Norrotec.Native.MainApp)Xamarin.Forms.Application.Current;
            ((Norrotec.Native.Droid.Core.AndroidViewPlatform)app.ViewPlatform).VersionNumber = "0.9";
            // The 40-second wait covers the check made 20 seconds after the start.
            var screen = await phone.WaitForAsync("App Expired", TimeSpan.FromSeconds(40));
            Assert.Contains("This version of the app is no longer supported.", screen);
            // The expiry dialog is shown over the onboarding page, which stays underneath.
            Assert.Contains("OnboardingPage", screen);
        }

        /// <summary>A new user through the UI (Steps.SignUpAsync), with the dashboard's first popups closed.</summary>
        private static async Task<string> SignUpAsync(Phone phone)
        {
            await Steps.SignUpAsync(phone);
            // Returns the screen text after the popups are gone, so callers can read the dashboard
            // straight away.
            return await CloseFirstPopupsAsync(phone);
        }

        /// <summary>
        /// Makes up to six passes while the screen text starts with "popup". Each pass taps, by its
        /// number, the first item on the last screen whose text has the close icon or is "SKIP",
        /// and presses back if there is none. The cap of six stops a popup that never closes from
        /// looping forever. The method returns the last screen read, which may still be a popup
        /// after six passes.
        /// </summary>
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

        private static async Task<string> OpenReferralsAsync(Phone phone)
        {
            // Tapping CachedImage opens a page with "Log out", and waiting for that text makes
            // sure the page is up before "Refer a friend" is tapped.
            await phone.TapAsync("CachedImage");
            await phone.WaitForAsync("Log out");
            await phone.TapAsync("Refer a friend");
            return await phone.WaitForAsync("FriendReferralsPage");
        }

        /// <summary>On the Redeem tab: the $1 food bank donation (25 points), terms accepted, redeemed.</summary>
        private static async Task OrderFoodBankDollarAsync(Phone phone)
        {
            // Waits for the full label with its price, so the list has loaded before the reward is
            // tapped by its title.
            await phone.WaitForAsync("$1 donation to a food bank / Donate 25 pts");
            await phone.TapAsync("$1 donation to a food bank");
            await phone.WaitForAsync("RewardCheckoutPage");
            // FormSwitch accepts the terms first; without it Redeem is stopped by the terms
            // dialog, as the too-few-points test shows.
            await phone.TapAsync("FormSwitch");
            await phone.TapAsync("Redeem for 25pts");
        }

        /// <summary>On a fresh install: opens a shared referral link, signs up from it, through the three registration steps.</summary>
        private static async Task SignUpFromLinkAsync(Phone phone, string link, string email)
        {
            // The link is only opened once onboarding is showing, so the app is ready to handle
            // it.
            await phone.WaitForAsync("OnboardingPage");
            await phone.DeepLinkAsync(link);
            await phone.WaitForAsync("Create your account");
            await phone.TypeAsync("Email", email);
            await phone.TypeAsync("Password", "Secret123!");
            await phone.TapAsync("Continue with email");
            // "Step 1 of 3" confirms the link led into registration before Steps.RegisterAsync
            // fills in the steps.
            await phone.WaitForAsync("Step 1 of 3");
            await Steps.RegisterAsync(phone);
        }

        /// <summary>The referral code of another member, made on the server (Steps.CreateUserAsync).</summary>
        private static async Task<string> NewReferralCodeAsync()
        {
            // Makes a new user on the server and logs it in through the SDK, so its code belongs
            // to another member.
            var sdk = await Steps.LoggedInSdkAsync(await Steps.CreateUserAsync());
            var programs = await sdk.IncentiveProgram.GetAvailableAsync(IncentiveProgramKind.member_invite);
            // The code is taken from the first member_invite program; if the server returns no
            // programs, First throws.
            return programs.items.First().program_user.code;
        }

        private static async Task<int> ServerPointsAsync(string email)
        {
            // Logs in with the password every sign-up in this file uses and reads the member's
            // total_points from the server.
            var self = await (await Steps.LoggedInSdkAsync((email, "Secret123!"))).ProtocolAuthorize.GetSelfAsync();
            return self.item.total_points;
        }
    }
}
