using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.StandIn.Api;
using Norrotec.StandIn.Device;
using Xunit;

// One phone at a time: Xamarin.Forms keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norrotec.Tests
{
    /// <summary>Starts the stand-in API server once per run, and the program on a fresh phone per test.</summary>
    public static class AppFixture
    {
        private static Task<string> _apiUrl;

        public static Task<string> ApiUrlAsync() => _apiUrl ??= StartApiAsync();

        private static async Task<string> StartApiAsync()
        {
            var server = await ApiServer.StartAsync("http://127.0.0.1:0");
            return server.Urls.First().TrimEnd('/') + "/api";
        }

        /// <summary>A new phone storage folder (a fresh install).</summary>
        public static string NewDeviceDir() => Path.Combine(Path.GetTempPath(), "norrotec-tests", Guid.NewGuid().ToString("N"));

        /// <summary>Android starts the program (AndroidApplication, then MainActivity) on the phone stand-in.</summary>
        public static async Task<Phone> StartAsync(string deviceDir = null, string deepLink = null)
        {
            return await Phone.StartAsync(await ApiUrlAsync(), deviceDir ?? NewDeviceDir(), deepLink);
        }
    }
}
