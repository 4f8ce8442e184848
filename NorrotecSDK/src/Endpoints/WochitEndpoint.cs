/*
 * Builds requests for the `wochit/...` routes and passes each one to the shared SDK's
 * `ExecuteAsync`: fetching a token, cloning a show reel, and deleting by a Wochit video id. None
 * of the methods sends a body.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints {
    public class WochitEndpoint : EndpointBase {
        public WochitEndpoint(NorrotecSDK sdk) : base(sdk) { }

        /// <summary>
        /// Get a token to access WOCHIT
        /// </summary>
        /// <returns></returns>
        public Task<WochitAuthenticationResponse> GetToken() {

            var request = new RestRequestEx(RestSharp.Method.GET);
            // This route takes no brand or id, and the result is deserialized directly into
            // `WochitAuthenticationResponse` rather than wrapped in an `ItemResult`.
            request.Resource = "wochit/token";
            return Sdk.ExecuteAsync<WochitAuthenticationResponse>(request);
        }

        /// <summary>
        /// Clone the video
        /// </summary>
        /// <returns></returns>
        public Task<ItemResult<WochitRequestInput>> CloneAsync(Guid brand_id, Guid video_show_reel_id) {
            var request = new RestRequestEx(RestSharp.Method.POST);
            // A POST with only path segments and no body; the reel to clone is identified by brand
            // id and show reel id.
            request.Resource = "wochit/{brand_id}/{video_show_reel_id}/clone";

            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("video_show_reel_id", video_show_reel_id.ToString());
  
            return Sdk.ExecuteAsync<ItemResult<WochitRequestInput>>(request);
        }

        /// <summary>
        /// Delete the video
        /// </summary>
        /// <returns></returns>
        public Task<ActionResult> DeleteVideoShowReelAsync(Guid brand_id, string wochit_video_id) {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "wochit/{brand_id}/{wochit_video_id}";

            request.AddUrlSegment("brand_id", brand_id.ToString());
            // `wochit_video_id` is a string, not a GUID, so it goes into the path as given;
            // calling `ToString()` on a null value throws `NullReferenceException` before any
            // request is sent.
            request.AddUrlSegment("wochit_video_id", wochit_video_id.ToString());
       
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
