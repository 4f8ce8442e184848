using System;
using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// One login-log event for a user, with the event code, name and description as text.
    /// </summary>
    public class Auth0UserLogEntryItem
    {
        //
        // Summary:
        //     Internal type based on log type
        public Auth0UserLogInternalType internal_type { get; set; }

        //
        // Summary:
        //     Timestamp of when log event occurred in UTC
        public DateTime timestamp_utc { get; set; }

        //
        // Summary:
        //     Event code. Refer to Auth0 Logs for possible values:
        //     https://auth0.com/docs/logs/log-event-type-codes
        public string event_code { get; set; }

        //
        // Summary:
        //     Event name. Refer to Auth0 Logs for possible values:
        //     https://auth0.com/docs/logs/log-event-type-codes
        public string event_name { get; set; }

        //
        // Summary:
        //     Event description. Refer to Auth0 Logs for possible values:
        //     https://auth0.com/docs/logs/log-event-type-codes
        public string event_description { get; set; }
    }
}
