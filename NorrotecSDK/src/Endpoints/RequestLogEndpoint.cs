/*
 * Offers async get, create, update and delete calls for request log records; there is no list or
 * search method. Each call assembles its own RestRequestEx with verb, resource template and
 * values. It then returns the task from Sdk.ExecuteAsync unawaited, sharing nothing with the other
 * calls.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class RequestLogEndpoint : EndpointBase
    {
        public RequestLogEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<RequestLogInfo>> GetRequestLogAsync(Guid request_log_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "requestlogs/{request_log_id}";
            request.AddUrlSegment("request_log_id", request_log_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<RequestLogInfo>>(request);
        }
        /// <summary>
        /// The log object is serialised as the JSON body and posted to the collection root.
        /// </summary>
        public Task<ItemResult<RequestLogInfo>> CreateRequestLogAsync(RequestLogInfo requestlog)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "requestlogs";
            request.AddJsonBody(requestlog);
            return Sdk.ExecuteAsync<ItemResult<RequestLogInfo>>(request);
        }
        /// <summary>
        /// A PUT with the id in the path and the log in the body. No consistency check is made
        /// between them.
        /// </summary>
        public Task<ItemResult<RequestLogInfo>> UpdateRequestLogAsync(Guid request_log_id,RequestLogInfo requestlog)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "requestlogs/{request_log_id}";
            request.AddUrlSegment("request_log_id", request_log_id.ToString());
            request.AddJsonBody(requestlog);
            return Sdk.ExecuteAsync<ItemResult<RequestLogInfo>>(request);
        }
        /// <summary>
        /// Only the path id is sent, and the reply is an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteRequestLogAsync(Guid request_log_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "requestlogs/{request_log_id}";
            request.AddUrlSegment("request_log_id", request_log_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
