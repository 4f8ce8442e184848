/*
 * Wraps the action remark feedback routes under a brand. Each method builds a fresh GET, POST, PUT
 * or DELETE request, fills the {brand_id} and feedback id tokens, and returns the unawaited task
 * from Sdk.ExecuteAsync. Create and update send the model as a JSON body; get, create and update
 * yield ItemResult<ActionRemarkFeedbackInfo>, and delete yields ActionResult. No state is kept
 * between calls.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ActionRemarkFeedbackEndpoint : EndpointBase
    {

        public ActionRemarkFeedbackEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Each Guid is written into its path token with the default ToString, which gives 32 hex
        /// digits in hyphenated groups.
        /// </summary>
        public Task<ItemResult<ActionRemarkFeedbackInfo>> GetActionRemarkFeedbackAsync(Guid brand_id, Guid action_remark_feedback_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "actionremarkfeedbacks/v2/{brand_id}/{action_remark_feedback_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_remark_feedback_id", action_remark_feedback_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkFeedbackInfo>>(request);
        }
        public Task<ItemResult<ActionRemarkFeedbackInfo>> CreateActionRemarkFeedbackAsync(Guid brand_id, ActionRemarkFeedbackInfo actionremarkfeedback)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "actionremarkfeedbacks/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionremarkfeedback);

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkFeedbackInfo>>(request);
        }
        /// <summary>
        /// The id in the path selects the record and the body carries the new values. The order of
        /// the two AddUrlSegment calls does not matter because tokens are matched by name.
        /// </summary>
        public Task<ItemResult<ActionRemarkFeedbackInfo>> UpdateActionRemarkFeedbackAsync(Guid brand_id, Guid action_remark_feedback_id, ActionRemarkFeedbackInfo actionremarkfeedback)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "actionremarkfeedbacks/v2/{brand_id}/{action_remark_feedback_id}";
            request.AddUrlSegment("action_remark_feedback_id", action_remark_feedback_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionremarkfeedback);

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkFeedbackInfo>>(request);
        }
        /// <summary>
        /// Sends no body; only the two path tokens identify the record to remove.
        /// </summary>
        public Task<ActionResult> DeleteActionRemarkFeedbackAsync(Guid brand_id, Guid action_remark_feedback_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "actionremarkfeedbacks/v2/{brand_id}/{action_remark_feedback_id}";
            request.AddUrlSegment("action_remark_feedback_id", action_remark_feedback_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
