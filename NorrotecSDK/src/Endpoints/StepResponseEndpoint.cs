/*
 * Wraps the stepresponses/v2 routes for reading, updating and deleting one step response within a
 * brand; there is no create or list call. Each method puts brand_id and step_response_id in the
 * path, adds a JSON body only for the update, and returns the task from Sdk.ExecuteAsync.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class StepResponseEndpoint : EndpointBase
    {
        public StepResponseEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Get the information for a step response object.
        /// </summary>
        public Task<ItemResult<StepResponseInfo>> GetStepResponseAsync(Guid brand_id, Guid step_response_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "stepresponses/v2/{brand_id}/{step_response_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("step_response_id", step_response_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<StepResponseInfo>>(request);
        }

        public Task<ItemResult<StepResponseInfo>> UpdateStepResponseAsync(
            Guid brand_id,
            Guid step_response_id,
            StepResponseInfo stepresponse)
        {
            // PUT sends the whole StepResponseInfo as the JSON body and expects the updated item
            // back in an ItemResult.
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "stepresponses/v2/{brand_id}/{step_response_id}";
            // Segments are resolved by name, so adding step_response_id first does not change the
            // URL.
            request.AddUrlSegment("step_response_id", step_response_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(stepresponse);
            return Sdk.ExecuteAsync<ItemResult<StepResponseInfo>>(request);
        }


        /// <summary>
        /// Delete sends no body, and the result is an ActionResult rather than the response itself.
        /// </summary>
        public Task<ActionResult> DeleteStepResponseAsync(Guid brand_id, Guid step_response_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "stepresponses/v2/{brand_id}/{step_response_id}";
            request.AddUrlSegment("step_response_id", step_response_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
