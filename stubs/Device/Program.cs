// Stand-in for the phone, console side: starts the app as Android would (Phone.cs), prints the screen and
// reads the user's commands from standard input, one a line (works with piped input; ends at EOF or quit).
// When NORROTEC_API_URL is not set, it first starts the stand-in API server (stubs/NorrotecApi) in this
// process on 127.0.0.1 at a free port and points NORROTEC_API_URL at it.
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Norrotec.StandIn.Device
{
    public static class Program
    {
        private const string Help =
            "commands: screen | tap N | tap TEXT | type N TEXT (end TEXT with \\n to press return) | pick N ITEM | back | deeplink URL | photo FILE | web TEXT | quit";

        public static async Task<int> Main(string[] args)
        {
            string deepLink = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--deeplink" && i + 1 < args.Length)
                {
                    deepLink = args[++i];
                }
                else if (args[i] == "--device-dir" && i + 1 < args.Length)
                {
                    Environment.SetEnvironmentVariable("NORROTEC_DEVICE_DIR", args[++i]);
                }
                else
                {
                    Console.Error.WriteLine("usage: Stubs.Device [--deeplink URL] [--device-dir DIR]");
                    return 2;
                }
            }

            if (string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable("NORROTEC_API_URL")))
            {
                var server = await Norrotec.StandIn.Api.ApiServer.StartAsync("http://127.0.0.1:0");
                var url = server.Urls.First().TrimEnd('/');
                Environment.SetEnvironmentVariable("NORROTEC_API_URL", url + "/api");
                Console.WriteLine("[device] NORROTEC_API_URL=" + url + "/api");
            }

            using (var phone = await Phone.StartAsync(deepLink: deepLink))
            {
                Console.WriteLine(Help);
                Console.WriteLine(await phone.ReadAsync());
                bool echo = Console.IsInputRedirected;
                while (true)
                {
                    if (!echo)
                    {
                        Console.Write("> ");
                    }
                    var line = Console.ReadLine();
                    if (line == null)
                    {
                        break;
                    }
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                    {
                        continue;
                    }
                    if (echo)
                    {
                        Console.WriteLine("> " + line);
                    }
                    try
                    {
                        var screen = await RunAsync(phone, line);
                        if (screen == null)
                        {
                            break;
                        }
                        Console.WriteLine(screen);
                    }
                    catch (Exception e) when (e is DeviceException || e is FormatException)
                    {
                        Console.WriteLine("[device] " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("[device] " + e.GetType().Name + ": " + e.Message);
                    }
                }
            }
            return 0;
        }

        /// <summary>Carries out one command; returns the screen after it, or null for quit.</summary>
        private static async Task<string> RunAsync(Phone phone, string line)
        {
            var space = line.IndexOf(' ');
            var command = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (command)
            {
                case "quit":
                case "exit":
                    return null;
                case "screen":
                    return await phone.ScreenAsync();
                case "tap":
                    return int.TryParse(rest, out var number) ? await phone.TapAsync(number) : await phone.TapAsync(Unquote(rest));
                case "type":
                {
                    var (target, text) = Split(rest);
                    bool enter = text.EndsWith("\\n", StringComparison.Ordinal);
                    if (enter)
                    {
                        text = text.Substring(0, text.Length - 2);
                    }
                    return int.TryParse(target, NumberStyles.None, CultureInfo.InvariantCulture, out var n) ? await phone.TypeAsync(n, text, enter) : await phone.TypeAsync(target, text, enter);
                }
                case "pick":
                {
                    var (target, choice) = Split(rest);
                    return int.TryParse(target, NumberStyles.None, CultureInfo.InvariantCulture, out var n) ? await phone.PickAsync(n, choice) : await phone.PickAsync(target, choice);
                }
                case "back":
                    return await phone.BackAsync();
                case "deeplink":
                    return await phone.DeepLinkAsync(rest);
                case "photo":
                    phone.Photo(Unquote(rest));
                    return "[device] the camera returns " + Unquote(rest) + " next";
                case "web":
                    return await phone.WebAsync(Unquote(rest));
                default:
                    return "[device] " + Help;
            }
        }

        /// <summary>"N rest" or "\"name\" rest".</summary>
        private static (string Target, string Text) Split(string text)
        {
            if (text.StartsWith("\"", StringComparison.Ordinal))
            {
                var end = text.IndexOf('"', 1);
                if (end > 0)
                {
                    return (text.Substring(1, end - 1), text.Substring(end + 1).TrimStart());
                }
            }
            var space = text.IndexOf(' ');
            return space < 0 ? (text, "") : (text.Substring(0, space), text.Substring(space + 1));
        }

        private static string Unquote(string text)
        {
            return text.Length >= 2 && text.StartsWith("\"", StringComparison.Ordinal) && text.EndsWith("\"", StringComparison.Ordinal) ? text.Substring(1, text.Length - 2) : text;
        }
    }
}
