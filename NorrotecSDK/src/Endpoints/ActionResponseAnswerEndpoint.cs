/*
 * Sends get, create, update and delete requests for action response answers under a brand. Each
 * request is a fresh RestRequestEx handed to Sdk.ExecuteAsync, and the resulting task is returned
 * unawaited. Path tokens are filled by name, create and update send the model as a JSON body, and
 * results come back as ItemResult<ActionResponseAnswerInfo> or, for delete, ActionResult.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ActionResponseAnswerEndpoint : EndpointBase
    {

        public ActionResponseAnswerEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// The name passed to AddUrlSegment must match the {answer_response_answer_id} token
        /// exactly for that token to be filled, so both spellings have to change together.
        /// </summary>
        public Task<ItemResult<ActionResponseAnswerInfo>> GetActionResponseAnswerAsync(Guid brand_id, Guid answer_response_answer_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "actionresponseanswers/v2/{brand_id}/{answer_response_answer_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("answer_response_answer_id", answer_response_answer_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ActionResponseAnswerInfo>>(request);
        }
        /// <summary>
        /// Only the brand is in the path; the answer model is sent as the POST body.
        /// </summary>
        public Task<ItemResult<ActionResponseAnswerInfo>> CreateActionResponseAnswerAsync(Guid brand_id, ActionResponseAnswerInfo actionresponseanswer)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "actionresponseanswers/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionresponseanswer);

            return Sdk.ExecuteAsync<ItemResult<ActionResponseAnswerInfo>>(request);
        }
        /// <summary>
        /// The path id selects the answer to replace. Segment order does not matter because tokens
        /// are matched by name.
        /// </summary>
        public Task<ItemResult<ActionResponseAnswerInfo>> UpdateActionResponseAnswerAsync(Guid brand_id, Guid answer_response_answer_id, ActionResponseAnswerInfo actionresponseanswer)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "actionresponseanswers/v2/{brand_id}/{answer_response_answer_id}";
            request.AddUrlSegment("answer_response_answer_id", answer_response_answer_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(actionresponseanswer);

            return Sdk.ExecuteAsync<ItemResult<ActionResponseAnswerInfo>>(request);
        }
        /// <summary>
        /// Builds a DELETE with no body and returns the plain ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteActionResponseAnswerAsync(Guid brand_id, Guid answer_response_answer_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "actionresponseanswers/v2/{brand_id}/{answer_response_answer_id}";
            request.AddUrlSegment("answer_response_answer_id", answer_response_answer_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
