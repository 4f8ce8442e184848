/*
 * Wraps the brand-scoped mission response routes under missionresponses/v2 as asynchronous calls.
 * Each method builds one RestRequestEx with an HTTP verb and a path template, fills {brand_id} and
 * the other placeholders from Guid arguments, and attaches a JSON body where the route takes one.
 * It then returns the task from the inherited Sdk member's ExecuteAsync, typed to the expected
 * result wrapper, without awaiting it. The constructor only forwards the NorrotecSDK to
 * EndpointBase, and the class adds no fields, so the calls can run in any order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class MissionResponseEndpoint : EndpointBase
    {
        public MissionResponseEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// RestSharp matches placeholders by name, so the order of the AddUrlSegment calls does not
        /// matter. Each Guid is written in its default hyphenated 36-character form.
        /// </summary>
        public Task<ItemResult<MissionResponseInfo>> GetMissionResponseAsync(Guid brand_id, Guid mission_response_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "missionresponses/v2/{brand_id}/{mission_response_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_response_id", mission_response_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MissionResponseInfo>>(request);
        }

        /// <summary>
        /// PUT sends the whole missionresponse object as the JSON body, and the reply uses the same
        /// MissionResponseInfo wrapper that GetMissionResponseAsync returns.
        /// </summary>
        public Task<ItemResult<MissionResponseInfo>> UpdateMissionResponseAsync(Guid brand_id, Guid mission_response_id, MissionResponseInfo missionresponse)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "missionresponses/v2/{brand_id}/{mission_response_id}";
            request.AddUrlSegment("mission_response_id", mission_response_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(missionresponse);
            return Sdk.ExecuteAsync<ItemResult<MissionResponseInfo>>(request);
        }

        /// <summary>
        /// No body is sent, and the reply is an ActionResult rather than an item.
        /// </summary>
        public Task<ActionResult> DeleteMissionResponseAsync(Guid brand_id, Guid mission_response_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "missionresponses/v2/{brand_id}/{mission_response_id}";
            request.AddUrlSegment("mission_response_id", mission_response_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Uses POST with the GetForSamplingInput serialized as the JSON body. The path carries
        /// mission_id after the literal for_sampling segment, and the reply is a list of
        /// MissionResponse rather than MissionResponseInfo.
        /// </summary>
        public Task<ListResult<MissionResponse>> GetForSamplingAsync(Guid brand_id, Guid mission_id, GetForSamplingInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "missionresponses/v2/{brand_id}/for_sampling/{mission_id}";
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ListResult<MissionResponse>>(request);
        }

        /// <summary>
        /// Targets the /unspam sub-route with PUT and a MissionResponseUnSpamInput body. Unlike the
        /// other action calls here, it is typed as ActionResponse, not ActionResult.
        /// </summary>
        public Task<ActionResponse> UnSpam(Guid brand_id, Guid mission_response_id, MissionResponseUnSpamInput missionResponseUnSpamInput)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "missionresponses/v2/{brand_id}/{mission_response_id}/unspam";
            request.AddUrlSegment("mission_response_id", mission_response_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(missionResponseUnSpamInput);
            return Sdk.ExecuteAsync<ActionResponse>(request);
        }

        /// <summary>
        /// POSTs to the /dismiss sub-route with no body, so only the two ids in the path identify
        /// the target.
        /// </summary>
        public Task<ActionResult> DimissMissionResponseAsync(Guid brand_id, Guid mission_response_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "missionresponses/v2/{brand_id}/{mission_response_id}/dismiss";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_response_id", mission_response_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
