using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.StandIn.Device;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>The profile, identity verification and the menu with sign out, from the program's start.</summary>
    public class ProfileVerifyMenuTests
    {
        /// <summary>
        /// Thirty seconds, passed to the waits whose screen shows up only after other work
        /// finishes; the waits without it use WaitForAsync's own default.
        /// </summary>
        static readonly TimeSpan Long = TimeSpan.FromSeconds(30);

        [Fact]
        public async Task Profile_IntroFormSaveCompleteOverview()
        {
            using var phone = await AppFixture.StartAsync();
            // The credentials are kept for ServerUserAsync, which reads the stored profile back
            // from the server.
            var (email, password) = await SignUpAsync(phone);
            await OpenProfileFormAsync(phone);
            await phone.TapAsync("Next");
            await phone.TypeAsync("House #, Street", "100 Congress Ave");
            await NextStepAsync(phone, "Step 3 of 8");
            await phone.TapAsync("Hispanic or Latino");
            await NextStepAsync(phone, "Step 4 of 8");
            await phone.TapAsync("Bachelor's degree");
            await NextStepAsync(phone, "Step 5 of 8");
            await phone.TapAsync("Full time");
            await NextStepAsync(phone, "Step 6 of 8");
            await phone.PickAsync("Relationship Status", "Married");
            await phone.PickAsync("Combined Household Income", "$50,000 - $99,999");
            await phone.TapAsync("2 people");
            await NextStepAsync(phone, "Step 7 of 8");
            // A child at home with no details is refused.
            await phone.TapAsync("Children at home");
            // Choosing one child without filling in its details makes Next fail with the
            // required-fields message. "Ok" closes that message, and "No children" replaces the
            // choice so the step can pass.
            await phone.TapAsync("1");
            Assert.Contains("Please complete required fields", await TapAsync(phone, "Next"));
            await phone.TapAsync("Ok");
            await phone.TapAsync("No children");
            await NextStepAsync(phone, "Is this correct?");
            await phone.TapAsync("ic_check_square_off_enabled");
            await TapAsync(phone, "Save");
            await phone.WaitForAsync("Your profile is now complete", Long);
            await TapAsync(phone, "Got it");
            var screen = await phone.WaitForAsync("You can edit again on", Long);

            Assert.Contains("ProfileOverviewPage", screen);
            Assert.Contains("Bachelor's degree", screen);
            Assert.Contains("Female", screen);
            // locked_until_utc lying after now is the server's side of the overview's "You can
            // edit again on" line.
            var stored = (await ServerUserAsync(email, password)).profile;
            Assert.Equal(ProfileState.complete, stored.profile_state);
            Assert.Equal("100 Congress Ave", stored.address1);
            Assert.True(stored.locked_until_utc > DateTime.UtcNow);
        }

        [Fact]
        public async Task Profile_RequiredFieldLeftEmpty_StaysOnTheStepWithItsMessage()
        {
            using var phone = await AppFixture.StartAsync();
            await SignUpAsync(phone);
            await OpenProfileFormAsync(phone);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("Step 2 of 8");

            var screen = await phone.TapAsync("Next");

            Assert.Contains("Please complete required fields", screen);
            screen = await phone.TapAsync("Ok");
            Assert.Contains("Address Line 1 cannot be empty.", screen);
            Assert.Contains("Step 2 of 8", screen);
        }

        [Fact]
        public async Task Verify_FacePhotosNeutralThenSmile_FinishedAndVerifiedOnTheServer()
        {
            using var phone = await AppFixture.StartAsync();
            // Passing "Get Started" makes ClosePopupsAsync accept the verify popup's offer instead
            // of closing it.
            var (email, password) = await SignUpAsync(phone, "Get Started");
            await StartPhotoVerifyAsync(phone);

            // Photo sets the picture the camera will return, so it must come before the Next that
            // takes the shot: once for the neutral face, once for the smile.
            phone.Photo(Steps.CameraPicture);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("take a selfie with a smile", Long);
            phone.Photo(Steps.CameraPicture);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("You're verified!", Long);

            Assert.Equal(VerificationStatus.approved, (await ServerUserAsync(email, password)).verification_status);
        }

        [Fact]
        public async Task Verify_FailedFaceCheck_ErrorPopupThenManualCheckWithLoginToken()
        {
            using var phone = await AppFixture.StartAsync();
            await SignUpAsync(phone, "Get Started");
            await StartPhotoVerifyAsync(phone);

            // A file with a .jpg name but text inside, so the face check fails and the app asks
            // for the neutral photo again.
            var unreadable = Path.ChangeExtension(Path.GetTempFileName(), ".jpg");
            File.WriteAllText(unreadable, "not a photo");
            phone.Photo(unreadable);
            await phone.TapAsync("Next");
            await phone.WaitForAsync("Remember a neutral face expression for this one.", Long);
            await phone.TapAsync("Need help?");
            await phone.WaitForAsync("VerifyFaceTroublePopup", Long);
            await TapAsync(phone, "Try Classic Verify");
            // The login token appears in the web page's address, so waiting for it proves the
            // manual check opened signed in.
            var screen = await phone.WaitForAsync("mobile-login?token=", Long);

            Assert.Contains("WebViewPage", screen);
        }

        [Fact]
        public async Task Verify_ReCaptcha_TokenFromThePage_CompletePage()
        {
            using var phone = await AppFixture.StartAsync();
            var (email, password) = await SignUpAsync(phone, "Get Started");
            await phone.WaitForAsync("Pick a way to verify", Long);
            await ClosePopupsAsync(phone);
            await phone.TapAsync("Captcha Verify");
            await TapAsync(phone, "Continue");
            await phone.WaitForAsync("ReCaptchaPage", Long);

            // The page's script posts the solved challenge's token through the Android head's JSBridge.
            await phone.WebAsync("recaptcha-answer");
            var screen = await phone.WaitForAsync("ReCaptchaCompletePage", Long);

            Assert.Contains("Full experience unlocked!", screen);
            Assert.Equal(VerificationStatus.approved, (await ServerUserAsync(email, password)).verification_status);
        }

        [Fact]
        public async Task Menu_AccountAboutCreditsSupport_SignOutWipesStoredData()
        {
            // Both phones share this folder, like one install started twice. After Log out, the
            // second start landing on OnboardingPage shows that nothing stored kept the user
            // signed in.
            var deviceDir = AppFixture.NewDeviceDir();
            using (var phone = await AppFixture.StartAsync(deviceDir))
            {
                await SignUpAsync(phone);
                await OpenMenuAsync(phone);
                var screen = await phone.TapAsync("Account");
                Assert.Contains("You can manage Account Settings", screen);
                Assert.Contains("Camera Permissions", screen);
                screen = await TapAsync(phone, "Notifications");
                Assert.Contains("android.settings.APPLICATION_DETAILS_SETTINGS", screen);
                await phone.TapAsync("arrow_back");
                await phone.TapAsync("About");
                screen = await phone.TapAsync("Credits");
                Assert.Contains("humaans", screen);
                await phone.TapAsync("arrow_back");
                await phone.TapAsync("arrow_back");
                screen = await phone.TapAsync("Support");
                Assert.Contains("/media/support.html", screen);
                await phone.TapAsync("arrow_back");

                await phone.TapAsync("Log out");
                await phone.WaitForAsync("OnboardingPage", Long);
            }
            using (var again = await AppFixture.StartAsync(deviceDir))
            {
                Assert.Contains("OnboardingPage", await again.ScreenAsync());
            }
        }

        /// <summary>A new user through the UI (Steps.SignUpAsync); the dashboard's first popups closed, or the one offering <paramref name="take"/> taken.</summary>
        private static async Task<(string Email, string Password)> SignUpAsync(Phone phone, string take = null)
        {
            // Steps.SignUpAsync, with a gender chosen: the server counts a profile complete only with one.
            var user = await Steps.SignUpAsync(phone, "Female");
            // When take is null, every popup is closed instead.
            await ClosePopupsAsync(phone, take);
            return user;
        }

        private static async Task ClosePopupsAsync(Phone phone, string take = null)
        {
            var screen = await phone.ScreenAsync();
            // At most eight passes, stopping as soon as the screen no longer starts with "popup",
            // which keeps a popup that never closes from looping forever.
            for (int i = 0; i < 8 && screen.StartsWith("popup"); i++)
            {
                // The wanted offer comes first, but only while take is still set. Otherwise a
                // close icon or SKIP is chosen, and with neither the phone goes Back.
                var item = phone.LastScreen.Items.FirstOrDefault(it => take != null && it.Text == take)
                    ?? phone.LastScreen.Items.FirstOrDefault(it => it.Text.Contains("ic_x_grey_fat") || it.Text == "SKIP");
                screen = item != null ? await phone.TapAsync(item.Number) : await phone.BackAsync();
                // Clearing take after its item is tapped means later popups are closed, not taken.
                // When take was null and nothing matched, both sides are null and take stays null.
                if (item?.Text == take)
                {
                    take = null;
                }
            }
        }

        private static async Task OpenMenuAsync(Phone phone)
        {
            // default_profile opens the menu; "Log out" showing marks it as open, since
            // OpenProfileFormAsync and the menu test tap items in it next.
            await phone.TapAsync("default_profile");
            await phone.WaitForAsync("Log out");
        }

        private static async Task OpenProfileFormAsync(Phone phone)
        {
            await OpenMenuAsync(phone);
            await phone.TapAsync("Profile");
            await phone.WaitForAsync("Complete your profile");
            await TapAsync(phone, "Start");
            await phone.WaitForAsync("Step 1 of 8", Long);
        }

        /// <summary>Taps the item that reads <paramref name="text"/> or holds a label that does (a button drawn by the app).</summary>
        private static async Task<string> TapAsync(Phone phone, string text)
        {
            // Refreshes LastScreen so the search below sees the current items, not those of an
            // earlier screen.
            await phone.ScreenAsync();
            // Buttons the app draws carry no text of their own. The second search matches an item
            // whose element holds a Label reading the text. If neither search finds one, tapping
            // by the text itself is left to the phone.
            var item = phone.LastScreen.Items.FirstOrDefault(it => it.Text == text)
                ?? phone.LastScreen.Items.FirstOrDefault(it => it.Element != null && FindAll<Xamarin.Forms.Label>(it.Element).Any(l => l.Text == text));
            return item != null ? await phone.TapAsync(item.Number) : await phone.TapAsync(text);
        }

        private static async Task NextStepAsync(Phone phone, string next)
        {
            // Waiting for the next step's heading keeps the following taps from landing on the old
            // step.
            await TapAsync(phone, "Next");
            await phone.WaitForAsync(next, Long);
        }

        private static async Task StartPhotoVerifyAsync(Phone phone)
        {
            // The verify choice opens only after the dashboard's popups, including the taken "Get
            // Started" offer; ClosePopupsAsync clears any left over before "Photo Verify" is
            // tapped.
            await phone.WaitForAsync("Pick a way to verify", Long);
            await ClosePopupsAsync(phone);
            await phone.TapAsync("Photo Verify");
            await TapAsync(phone, "Continue");
            await phone.WaitForAsync("take a selfie with a neutral face", Long);
        }

        /// <summary>The user as the server keeps it.</summary>
        private static async Task<UserSlim> ServerUserAsync(string email, string password)
        {
            // A new SDK session per call, so the values come from the server and not from the
            // app's storage.
            var self = await (await Steps.LoggedInSdkAsync((email, password))).ProtocolAuthorize.GetSelfAsync();
            return self.item;
        }

        /// <summary>
        /// Depth first, root before its children, through IElementController.LogicalChildren. It
        /// yields lazily, so Any in TapAsync stops at the first matching Label.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> FindAll<T>(Xamarin.Forms.Element root)
        {
            if (root is T match)
            {
                yield return match;
            }
            foreach (var child in ((Xamarin.Forms.IElementController)root).LogicalChildren)
            {
                foreach (var found in FindAll<T>(child))
                {
                    yield return found;
                }
            }
        }
    }
}
