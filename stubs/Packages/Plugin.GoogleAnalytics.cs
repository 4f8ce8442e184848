// Stand-in for the NuGet package Plugin.GoogleAnalytics, which no registry here serves. Analytics
// services are not rebuilt: the tracker takes the hits NorrotecNative sends and keeps them
// (Tracker.Hits); the configuration the Android head sets and the client id are kept as given; nothing leaves
// this machine.
using System;
using System.Collections.Generic;

namespace Plugin.GoogleAnalytics
{
    public class TrackerConfig
    {
        public string AppId { get; set; }

        public string AppName { get; set; }

        public string AppVersion { get; set; }

        public string TrackingId { get; set; }

        public bool ReportUncaughtExceptions { get; set; }
    }

    public class Tracker
    {
        readonly List<string> _hits = new List<string>();

        public string TrackingId { get; internal set; }

        public string UserId { get; set; }

        /// <summary>Every hit sent, in order, as "event: category / action[ / label]" or "screenview: name".</summary>
        public IReadOnlyList<string> Hits
        {
            get
            {
                lock (_hits)
                {
                    return _hits.ToArray();
                }
            }
        }

        public void SendEvent(string category, string action, string label = null)
        {
            Keep("event: " + category + " / " + action + (label != null ? " / " + label : string.Empty));
        }

        public void SendView(string screenName)
        {
            Keep("screenview: " + screenName);
        }

        void Keep(string hit)
        {
            lock (_hits)
            {
                _hits.Add(hit);
            }
        }
    }

    public class GoogleAnalytics
    {
        public static GoogleAnalytics Current { get; } = new GoogleAnalytics();

        public TrackerConfig Config { get; } = new TrackerConfig();

        public Tracker Tracker { get; } = new Tracker();

        /// <summary>Sets the tracker up with the configuration's tracking id.</summary>
        public void InitTracker()
        {
            Tracker.TrackingId = Config.TrackingId;
        }
    }

    public class PlatformInfoProvider
    {
        public string AnonymousClientId { get; set; } = Guid.NewGuid().ToString();
    }

    public class AnalyticsEngine
    {
        public static AnalyticsEngine Current { get; } = new AnalyticsEngine();

        public PlatformInfoProvider PlatformInfoProvider { get; } = new PlatformInfoProvider();
    }
}
