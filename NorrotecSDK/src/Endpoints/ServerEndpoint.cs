/*
 * Wraps server-level routes: a status lookup by server id, a check of whether a given platform and
 * version need updating, and two localization fetches that return string tables. Each method
 * builds a single request, fills route placeholders or query values, and returns the task from
 * Sdk.ExecuteAsync typed to the response shape it expects.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Responses;
using System;
using System.Threading.Tasks;
using RestSharp;
using System.Collections.Generic;

namespace Norrotec.SDK.Endpoints
{
    public class ServerEndpoint : EndpointBase
    {
        public ServerEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Provide the status of the server
        /// </summary>
        public Task<ItemResult<Server>> GetServerStatusAsync(Guid server_id)
        {
            // Uses a plain RestRequest here and in the next method, unlike the RestRequestEx used
            // by the localization calls below.
            var request = new RestRequest(RestSharp.Method.GET);
            request.Resource = "server/status/{server_id}";
            request.AddUrlSegment("server_id", server_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Server>>(request);
        }

        /// <summary>
        /// platform and version go out as query values exactly as given; nothing here validates
        /// them.
        /// </summary>
        public Task<ItemResult<UpdateRequiredInfo>> GetIsUpdateRequiredAsync(string platform, string version)
        {
            var request = new RestRequest(RestSharp.Method.GET);
            request.Resource = "server/update_required";
            request.AddParameter("platform", platform);
            request.AddParameter("version", version);
            return Sdk.ExecuteAsync<ItemResult<UpdateRequiredInfo>>(request);
        }

        /// <summary>
        /// The result is read as a two-level string dictionary, one inner table per outer key, and
        /// this console route takes no platform parameter.
        /// </summary>
        public Task<Dictionary<string, Dictionary<string, string>>> GetLocalizationForConsoleAsync(
            string locale = "en-US",
            bool force = false
            )
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "server/language/console/{locale}";
            request.AddUrlSegment("locale", locale);
            request.AddParameter("force", force);
            return Sdk.ExecuteAsync<Dictionary<string, Dictionary<string, string>>>(request);
        }

        /// <summary>
        /// With the defaults this requests server/language/en-US with platform=console and
        /// force=false in the query, returning one flat key-to-text table.
        /// </summary>
        public Task<Dictionary<string, string>> GetLocalizationAsync(
            string locale = "en-US",
            string platform = "console",
            bool force = false
            )
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "server/language/{locale}";
            request.AddUrlSegment("locale", locale);
            request.AddParameter("force", force);
            request.AddParameter("platform", platform);
            return Sdk.ExecuteAsync<Dictionary<string, string>>(request);
        }
      
    }
}
