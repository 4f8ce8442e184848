/*
 * Response that holds a list of Auth0 user log entries.
 */
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Responses
{
    public class Auth0UserLogsResponse
    {
        public Auth0UserLogsResponse()
        {
            // Logs starts empty, so it is non-null unless it is replaced.
            Logs = new List<Auth0UserLogEntryItem>();
        }

        public List<Auth0UserLogEntryItem> Logs { get; set; }
    }
}
