/*
 * Builds requests for remark replies under a brand and returns each unawaited task from
 * Sdk.ExecuteAsync, leaving the caller to await the typed result. Get, create, update and delete
 * follow the same pattern as the other endpoint classes, with create and update sending the reply
 * as a JSON body. SetLikeAsync puts its flag in the path rather than in a body or query.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ActionRemarkReplyEndpoint : EndpointBase
    {
        /// <summary>
        /// This route template has no v2 segment, while every other route in this class has one, so
        /// the request goes directly to actionremarkreplies/{brand_id}/.... The like flag is
        /// rendered by bool.ToString, giving True or False as the final segment.
        /// </summary>
        public Task<ActionResult> SetLikeAsync(Guid brand_id, Guid action_remark_reply_id, bool like)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "actionremarkreplies/{brand_id}/{action_remark_reply_id}/{like}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_remark_reply_id", action_remark_reply_id.ToString());
            request.AddUrlSegment("like", like.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Passes the SDK to EndpointBase; every method sends its request through the inherited
        /// Sdk.
        /// </summary>
        public ActionRemarkReplyEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<ActionRemarkReplyInfo>> GetActionRemarkReplyAsync(Guid brand_id, Guid action_remark_reply_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "actionremarkreplies/v2/{brand_id}/{action_remark_reply_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_remark_reply_id", action_remark_reply_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkReplyInfo>>(request);
        }
        /// <summary>
        /// Only brand_id is a path token; the reply model is serialized into the POST body.
        /// </summary>
        public Task<ItemResult<ActionRemarkReplyInfo>> CreateActionRemarkReplyAsync(Guid brand_id, ActionRemarkReplyInfo actionremarkreply)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "actionremarkreplies/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionremarkreply);

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkReplyInfo>>(request);
        }
        public Task<ItemResult<ActionRemarkReplyInfo>> UpdateActionRemarkReplyAsync(Guid brand_id, Guid action_remark_reply_id, ActionRemarkReplyInfo actionremarkreply)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "actionremarkreplies/v2/{brand_id}/{action_remark_reply_id}";
            request.AddUrlSegment("action_remark_reply_id", action_remark_reply_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionremarkreply);

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkReplyInfo>>(request);
        }
        /// <summary>
        /// Sends a DELETE with no body. The result is an ActionResult rather than the item wrapper
        /// used by get, create and update.
        /// </summary>
        public Task<ActionResult> DeleteActionRemarkReplyAsync(Guid brand_id, Guid action_remark_reply_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "actionremarkreplies/v2/{brand_id}/{action_remark_reply_id}";
            request.AddUrlSegment("action_remark_reply_id", action_remark_reply_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
