using System;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.StandIn.Api;
using Norrotec.StandIn.Device;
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
            await SignUpAsync(phone);
            _out.WriteLine(await phone.TapAsync("Rewards"));
            _out.WriteLine(await phone.ScreenAsync());
            var dash = (Norrotec.Native.Pages.DashboardPage)((Xamarin.Forms.NavigationPage)Xamarin.Forms.Application.Current.MainPage).CurrentPage;
            var frag = dash.ViewModel.DashboardItems[2];
            void Dump(Xamarin.Forms.Element e, string ind)
            {
                var v = e as Xamarin.Forms.VisualElement;
                var extra = e is Xamarin.Forms.ItemsView iv ? " items=" + (iv.ItemsSource as System.Collections.IEnumerable)?.Cast<object>().Count() : "";
                _out.WriteLine(ind + e.GetType().Name + " vis=" + v?.IsVisible + " bc=" + e.BindingContext?.GetType().Name + extra);
                foreach (var c in ((Xamarin.Forms.IElementController)e).LogicalChildren) Dump(c, ind + "  ");
            }
            Dump(frag, "");
            foreach (var e in Microsoft.AppCenter.Crashes.Crashes.TrackedErrors)
            {
                _out.WriteLine(e.ToString());
            }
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
    }
}
