/*
 * Builds REST requests for action remarks under a brand and passes each one to Sdk.ExecuteAsync,
 * returning that task unawaited so the caller awaits the typed result. Each method fills the
 * {name} tokens of a route template with AddUrlSegment, adds query values or a JSON body, and
 * picks the HTTP verb. Reads return ListResult or ItemResult wrappers, while like and delete calls
 * return ActionResult. The methods share no state beyond the inherited Sdk, and each call builds a
 * fresh request, so they can be called in any order.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ActionRemarkEndpoint : EndpointBase
    {
        /// <summary>
        /// Pages through the remarks for one response. skip and take go out unchanged as query
        /// values along with the sort settings, so no range check happens here; with the defaults
        /// the request carries skip=0 and take=10.
        /// </summary>
        public Task<ListResult<ActionRemark>> GetForActionResponseAsync(Guid brand_id, Guid action_response_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "actionremarks/v2/{brand_id}/for_response/{action_response_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_response_id", action_response_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ActionRemark>>(request);
        }
        /// <summary>
        /// Unlike the response listing, this route puts both an action id and a remark id in the
        /// path and sends no skip value. take, the sort settings, keyword and the nullable
        /// performance tier are sent as query values.
        /// </summary>
        public Task<ListResult<ActionRemark>> GetUntilSpecificAsync(Guid brand_id, Guid action_id, Guid action_remark_id, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? performance_tier_id = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "actionremarks/v2/{brand_id}/until/{action_id}/{action_remark_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            request.AddUrlSegment("action_remark_id", action_remark_id.ToString());
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("performance_tier_id", performance_tier_id);

            return Sdk.ExecuteAsync<ListResult<ActionRemark>>(request);
        }
        /// <summary>
        /// The flag becomes the last path segment through bool.ToString, so like=true ends the
        /// route in /True and like=false ends it in /False; the POST has no body.
        /// </summary>
        public Task<ActionResult> SetLikeAsync(Guid brand_id, Guid action_remark_id, bool like)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "actionremarks/v2/{brand_id}/{action_remark_id}/{like}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_remark_id", action_remark_id.ToString());
            request.AddUrlSegment("like", like.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Hands the SDK instance to EndpointBase; the methods in this class send their requests
        /// through the inherited Sdk.
        /// </summary>
        public ActionRemarkEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<ActionRemarkInfo>> GetActionRemarkAsync(Guid brand_id, Guid action_remark_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "actionremarks/v2/{brand_id}/{action_remark_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_remark_id", action_remark_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkInfo>>(request);
        }
        /// <summary>
        /// Only the brand goes in the path; the remark itself travels as the serialized JSON body
        /// of the POST.
        /// </summary>
        public Task<ItemResult<ActionRemarkInfo>> CreateActionRemarkAsync(Guid brand_id, ActionRemarkInfo actionremark)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "actionremarks/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionremark);

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkInfo>>(request);
        }
        public Task<ItemResult<ActionRemarkInfo>> UpdateActionRemarkAsync(Guid brand_id, Guid action_remark_id, ActionRemarkInfo actionremark)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "actionremarks/v2/{brand_id}/{action_remark_id}";
            // Segments are replaced by name, so adding action_remark_id before brand_id does not
            // change the resulting path.
            request.AddUrlSegment("action_remark_id", action_remark_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionremark);

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkInfo>>(request);
        }
        public Task<ActionResult> DeleteActionRemarkAsync(Guid brand_id, Guid action_remark_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "actionremarks/v2/{brand_id}/{action_remark_id}";
            request.AddUrlSegment("action_remark_id", action_remark_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
