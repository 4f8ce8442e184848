// Stand-in for the NuGet packages Microsoft.AppCenter and Microsoft.AppCenter.Crashes (crash and
// error reporting), which no registry here serves. Crash services are not rebuilt: AppCenter keeps
// how it was started and the user id, Crashes keeps every error the app reported (TrackedErrors);
// nothing leaves this machine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string AppSecret { get; private set; }

        public static IReadOnlyList<Type> StartedServices { get; private set; } = new Type[0];

        public static string UserId { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            AppSecret = appSecret;
            StartedServices = StartedServices.Concat(services).Distinct().ToArray();
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        static readonly List<Exception> s_trackedErrors = new List<Exception>();

        /// <summary>Every error the app reported, in order.</summary>
        public static IReadOnlyList<Exception> TrackedErrors
        {
            get
            {
                lock (s_trackedErrors)
                {
                    return s_trackedErrors.ToArray();
                }
            }
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            lock (s_trackedErrors)
            {
                s_trackedErrors.Add(exception);
            }
        }
    }
}
