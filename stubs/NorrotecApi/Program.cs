// Stands in for the Norrotec API server: the command-line start of the stand-in
// (dotnet run --project stubs/NorrotecApi -- --urls http://127.0.0.1:5080).
namespace Norrotec.StandIn.Api
{
    public static class Program
    {
        const string DefaultUrl = "http://127.0.0.1:5080";

        public static async Task Main(string[] args)
        {
            // --urls URL or --urls=URL, as ASP.NET Core takes it; the first address is used.
            var url = DefaultUrl;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--urls" && i + 1 < args.Length)
                {
                    url = args[i + 1];
                }
                else if (args[i].StartsWith("--urls="))
                {
                    url = args[i].Substring("--urls=".Length);
                }
            }

            var app = await ApiServer.StartAsync(url.Split(';')[0]);
            await app.WaitForShutdownAsync();
        }
    }
}
