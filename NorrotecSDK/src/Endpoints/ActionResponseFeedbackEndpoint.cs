/*
 * Wraps the versioned actionresponsefeedbacks resource with one call per HTTP verb: GET, POST, PUT
 * and DELETE. Each method builds a fresh RestRequestEx and fills the named placeholders of the
 * resource template from its Guid arguments. POST and PUT also attach the model as a JSON body.
 * The request then goes to the shared Sdk executor, and its task is returned without being
 * awaited.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Models;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ActionResponseFeedbackEndpoint : EndpointBase
    {
        public ActionResponseFeedbackEndpoint(NorrotecSDK api) : base(api) { }

		public Task<ItemResult<ActionResponseFeedbackInfo>> GetActionResponseFeedbackAsync(Guid brand_id, Guid action_response_feedback_id)
		{
			var request = new RestRequestEx(Method.GET);
            request.Resource = "actionresponsefeedbacks/v2/{brand_id}/{action_response_feedback_id}";
			// Guid.ToString() gives the hyphenated 36-character form, so each placeholder such as
			// {brand_id} becomes a single path segment.
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("action_response_feedback_id", action_response_feedback_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ActionResponseFeedbackInfo>>(request);
		}

		public Task<ItemResult<ActionResponseFeedbackInfo>> CreateActionResponseFeedbackAsync(Guid brand_id, ActionResponseFeedbackInfo actionresponsefeedback)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "actionresponsefeedbacks/v2/{brand_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			// The POST route carries only the brand; no identifier for the new record is placed in
			// the URL.
			request.AddJsonBody(actionresponsefeedback);
			return Sdk.ExecuteAsync<ItemResult<ActionResponseFeedbackInfo>>(request);
		}

		public Task<ItemResult<ActionResponseFeedbackInfo>> UpdateActionResponseFeedbackAsync(Guid brand_id, Guid action_response_feedback_id, ActionResponseFeedbackInfo actionresponsefeedback)
		{
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "actionresponsefeedbacks/v2/{brand_id}/{action_response_feedback_id}";
			// Segments are matched by placeholder name, so adding the record id before the brand
			// id yields the same URL as in the GET method.
			request.AddUrlSegment("action_response_feedback_id", action_response_feedback_id.ToString());
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddJsonBody(actionresponsefeedback);
			return Sdk.ExecuteAsync<ItemResult<ActionResponseFeedbackInfo>>(request);
		}

		/// <summary>
		/// The result is typed as ActionResult rather than an ItemResult, so no feedback record is
		/// handed back to the caller.
		/// </summary>
		public Task<ActionResult> DeleteActionResponseFeedbackAsync(Guid brand_id, Guid action_response_feedback_id)
		{
			var request = new RestRequestEx(Method.DELETE);
            request.Resource = "actionresponsefeedbacks/v2/{brand_id}/{action_response_feedback_id}";
			request.AddUrlSegment("action_response_feedback_id", action_response_feedback_id.ToString());
			request.AddUrlSegment("brand_id", brand_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
    }
}
