// Stand-in for the NuGet package Analytics.Xamarin (Segment: event analytics), which no registry
// here serves. Analytics services are not rebuilt: Analytics.Client takes the Identify, Track and
// Screen calls NorrotecNative makes and keeps each as a message in Client.Messages, with the
// anonymous id and context of its options; nothing leaves this machine.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Segment.Model;

namespace Segment
{
    public class Config
    {
        public Config(string host = "https://api.segment.io")
        {
            Host = host;
        }

        public string Host { get; }

        public bool Async { get; private set; } = true;

        public Config SetAsync(bool async)
        {
            Async = async;
            return this;
        }
    }

    public static class Analytics
    {
        public static Client Client { get; private set; }

        public static void Initialize(string writeKey, Config config = null)
        {
            Client = new Client(writeKey, config ?? new Config());
        }
    }

    public class Client
    {
        readonly List<Message> _messages = new List<Message>();

        public Client(string writeKey, Config config)
        {
            WriteKey = writeKey;
            Config = config;
        }

        public string WriteKey { get; }

        public Config Config { get; }

        /// <summary>Every call made, in order.</summary>
        public IReadOnlyList<Message> Messages
        {
            get
            {
                lock (_messages)
                {
                    return _messages.ToArray();
                }
            }
        }

        public void Identify(string userId, IDictionary<string, object> traits, Options options)
        {
            Keep(new Message("identify", userId, null, traits, options));
        }

        public void Track(string userId, string eventName, IDictionary<string, object> properties, Options options)
        {
            Keep(new Message("track", userId, eventName, properties, options));
        }

        public void Screen(string userId, string name, Options options)
        {
            Keep(new Message("screen", userId, name, null, options));
        }

        /// <summary>The messages are kept here; there is no Segment server to send them to.</summary>
        public Task FlushAsync()
        {
            return Task.CompletedTask;
        }

        void Keep(Message message)
        {
            if (string.IsNullOrEmpty(message.UserId) && string.IsNullOrEmpty(message.AnonymousId))
                throw new InvalidOperationException("Please supply a valid userId or anonymousId to call " + message.Type + ".");

            lock (_messages)
            {
                _messages.Add(message);
            }
        }
    }
}

namespace Segment.Model
{
    public class Context : Dictionary<string, object>
    {
    }

    public class Options
    {
        public string AnonymousId { get; private set; }

        public Context Context { get; private set; }

        public Options SetAnonymousId(string anonymousId)
        {
            AnonymousId = anonymousId;
            return this;
        }

        public Options SetContext(Context context)
        {
            Context = context;
            return this;
        }
    }

    /// <summary>One Identify, Track or Screen call.</summary>
    public class Message
    {
        internal Message(string type, string userId, string name, IDictionary<string, object> values, Options options)
        {
            Type = type;
            UserId = userId;
            Name = name;
            Values = values != null ? new Dictionary<string, object>(values) : new Dictionary<string, object>();
            AnonymousId = options?.AnonymousId;
            Context = options?.Context;
            Timestamp = DateTimeOffset.UtcNow;
        }

        /// <summary>identify, track or screen.</summary>
        public string Type { get; }

        public string UserId { get; }

        public string AnonymousId { get; }

        /// <summary>The event (track) or screen (screen) name.</summary>
        public string Name { get; }

        /// <summary>The traits (identify) or properties (track).</summary>
        public IReadOnlyDictionary<string, object> Values { get; }

        public Context Context { get; }

        public DateTimeOffset Timestamp { get; }
    }
}
