/*
 * Maps get, create, update and delete of remark reply feedback onto routes under
 * actionremarkreplyfeedbacks/v2/{brand_id}, building a fresh RestRequestEx for each call. Path
 * tokens are filled by name, models go out as JSON bodies, and each method returns the task from
 * Sdk.ExecuteAsync without awaiting it. Reads and writes come back as
 * ItemResult<ActionRemarkReplyFeedbackInfo>, and deletes come back as ActionResult.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ActionRemarkReplyFeedbackEndpoint : EndpointBase
    {

        public ActionRemarkReplyFeedbackEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Both ids go into the path via Guid.ToString, so a brand id and a feedback id produce
        /// actionremarkreplyfeedbacks/v2/&lt;brand guid&gt;/&lt;feedback guid&gt;.
        /// </summary>
        public Task<ItemResult<ActionRemarkReplyFeedbackInfo>> GetActionRemarkReplyFeedbackAsync(Guid brand_id, Guid action_remark_reply_feedback_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "actionremarkreplyfeedbacks/v2/{brand_id}/{action_remark_reply_feedback_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_remark_reply_feedback_id", action_remark_reply_feedback_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkReplyFeedbackInfo>>(request);
        }
        /// <summary>
        /// Sends a POST to the collection route with the model serialized as JSON; no feedback id
        /// appears in the path.
        /// </summary>
        public Task<ItemResult<ActionRemarkReplyFeedbackInfo>> CreateActionRemarkReplyFeedbackAsync(Guid brand_id, ActionRemarkReplyFeedbackInfo actionremarkreplyfeedback)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "actionremarkreplyfeedbacks/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionremarkreplyfeedback);

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkReplyFeedbackInfo>>(request);
        }
        /// <summary>
        /// The PUT needs both the path id and the full body. The id argument is not compared here
        /// with anything inside the body.
        /// </summary>
        public Task<ItemResult<ActionRemarkReplyFeedbackInfo>> UpdateActionRemarkReplyFeedbackAsync(Guid brand_id, Guid action_remark_reply_feedback_id, ActionRemarkReplyFeedbackInfo actionremarkreplyfeedback)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "actionremarkreplyfeedbacks/v2/{brand_id}/{action_remark_reply_feedback_id}";
            request.AddUrlSegment("action_remark_reply_feedback_id", action_remark_reply_feedback_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionremarkreplyfeedback);

            return Sdk.ExecuteAsync<ItemResult<ActionRemarkReplyFeedbackInfo>>(request);
        }
        /// <summary>
        /// Returns an ActionResult rather than an item, and the request carries no body.
        /// </summary>
        public Task<ActionResult> DeleteActionRemarkReplyFeedbackAsync(Guid brand_id, Guid action_remark_reply_feedback_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "actionremarkreplyfeedbacks/v2/{brand_id}/{action_remark_reply_feedback_id}";
            request.AddUrlSegment("action_remark_reply_feedback_id", action_remark_reply_feedback_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
