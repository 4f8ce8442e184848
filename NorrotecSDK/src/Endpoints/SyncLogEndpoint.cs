/*
 * Wraps the synclogs routes, which are not brand-scoped: get, update and delete each address one
 * log through sync_log_id in the path, while create posts to the collection route. Each method
 * builds a new request and returns the task from Sdk.ExecuteAsync, and there is no list call.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class SyncLogEndpoint : EndpointBase
    {
        public SyncLogEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<SyncLogInfo>> GetSyncLogAsync(Guid sync_log_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "synclogs/{sync_log_id}";
            request.AddUrlSegment("sync_log_id", sync_log_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SyncLogInfo>>(request);
        }

        
        /// <summary>
        /// The log goes as the JSON body with no id in the path, and the result wraps the created
        /// log.
        /// </summary>
        public Task<ItemResult<SyncLogInfo>> CreateSyncLogAsync(SyncLogInfo synclog)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "synclogs";
            request.AddJsonBody(synclog);
            return Sdk.ExecuteAsync<ItemResult<SyncLogInfo>>(request);
        }

        /// <summary>
        /// The path id chooses which record is overwritten with the sent SyncLogInfo.
        /// </summary>
        public Task<ItemResult<SyncLogInfo>> UpdateSyncLogAsync(Guid sync_log_id, SyncLogInfo synclog)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "synclogs/{sync_log_id}";
            request.AddUrlSegment("sync_log_id", sync_log_id.ToString());
            request.AddJsonBody(synclog);
            return Sdk.ExecuteAsync<ItemResult<SyncLogInfo>>(request);
        }

        /// <summary>
        /// Delete sends no body and expects only an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteSyncLogAsync(Guid sync_log_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "synclogs/{sync_log_id}";
            request.AddUrlSegment("sync_log_id", sync_log_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
