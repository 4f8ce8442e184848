/*
 * Builds REST requests for video show reel groups and the assets available to them, and passes
 * each request to the shared SDK's `ExecuteAsync`. Every method creates a request, sets a
 * `videoshowreelgroups/...` route, fills its placeholders with GUID strings, and optionally
 * attaches a JSON body. The v2 routes provide get, create, update and delete for a single group.
 * Two non-v2 routes return lists: the assets for a brand, and the groups selected by a posted
 * input.
 */
using RestSharp;
using RestSharp.Authenticators;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Responses;

namespace Norrotec.SDK.Endpoints {

    /// <summary>
    /// Class to handle all Video ShowReel Group endpoints.
    /// </summary>
    public class VideoShowReelGroupEndpoint : EndpointBase {

        /// <summary>
        /// Get VideoShowReel assets by brand.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <returns></returns>
        public Task<ListResult<VideoShowReelAssetResponse>> GetAssetsByBrand(Guid brand_id) {

            // Only the brand id is sent; there are no paging or filter parameters, so the whole
            // list comes back in a single `ListResult`.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "videoshowreelgroups/{brand_id}/get_assets_by_brand";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ListResult<VideoShowReelAssetResponse>>(request);
        }

        /// <summary>
        /// Get available VideoShowReel groups.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <returns></returns>
        public Task<ListResult<VideoShowReelGroup>> SendToWochit(Guid brand_id, VideoShowReelRequestInput videoShowReelRequestInput) {

            // A POST is used so the `VideoShowReelRequestInput` can travel as a JSON body, even
            // though the call returns data.
            var request = new RestRequestEx(Method.POST);
            // The route ends in `available_for_showreels`, and the response is a list of
            // `VideoShowReelGroup` rather than the `VideoShowReelGroupInfo` type used by the v2
            // routes.
            request.Resource = "videoshowreelgroups/{brand_id}/available_for_showreels";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(videoShowReelRequestInput);
            return Sdk.ExecuteAsync<ListResult<VideoShowReelGroup>>(request);
        }

        /// <summary>
        /// Hands the SDK to `EndpointBase`; the `Sdk` member used by every method here comes from
        /// it.
        /// </summary>
        public VideoShowReelGroupEndpoint(NorrotecSDK api) : base (api) {
            
        }

        /// <summary>
        /// This method is used to retrieve information about an VideoShowReelGroup.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="video_show_reel_group_id"></param>
        /// <returns></returns>
        public Task<ItemResult<VideoShowReelGroupInfo>> GetVideoShowReelGroupAsync(Guid brand_id, Guid video_show_reel_group_id) {

            var request = new RestRequestEx(Method.GET);

            // This v2 item route is reused by update and delete with different HTTP verbs.
            request.Resource = "videoshowreelgroups/v2/{brand_id}/{video_show_reel_group_id}";

            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("video_show_reel_group_id", video_show_reel_group_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<VideoShowReelGroupInfo>>(request);
        }

        /// <summary>
        /// This method is used to create a VideoShowReelGroup.
        /// </summary>
        /// <param name="videoshowreelgroup"></param>
        /// <returns></returns>
        public Task<ItemResult<VideoShowReelGroupInfo>> CreateVideoShowReelGroupAsync(Guid brand_id, VideoShowReelGroupInfo videoshowreelgroup) {

            var request = new RestRequestEx(Method.POST);

            // Create posts to the brand collection without a group id, since that id does not
            // exist before creation.
            request.Resource = "videoshowreelgroups/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(videoshowreelgroup);
            return Sdk.ExecuteAsync<ItemResult<VideoShowReelGroupInfo>>(request);
        }

        /// <summary>
        /// This method is used to update a VideoShowReelGroup.
        /// </summary>
        /// <param name="videoshowreelgroup"></param>
        /// <returns></returns>
        public Task<ItemResult<VideoShowReelGroupInfo>> UpdateVideoShowReelGroupAsync(Guid brand_id, Guid video_show_reel_group_id, VideoShowReelGroupInfo videoshowreelgroup) {

            var request = new RestRequestEx(Method.PUT);

            request.Resource = "videoshowreelgroups/v2/{brand_id}/{video_show_reel_group_id}";
            // Placeholders are resolved by name, so the order of the two `AddUrlSegment` calls
            // does not matter.
            request.AddUrlSegment("video_show_reel_group_id", video_show_reel_group_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(videoshowreelgroup);
            return Sdk.ExecuteAsync<ItemResult<VideoShowReelGroupInfo>>(request);
        }

        /// <summary>
        /// This method is used to delete a VideoShowReelGroup.
        /// </summary>
        /// <returns></returns>
        public Task<ActionResult> DeleteVideoShowReelGroupAsync(Guid brand_id, Guid video_show_reel_group_id) {

            // DELETE sends only the two path ids and returns an `ActionResult` with no item
            // payload.
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "videoshowreelgroups/v2/{brand_id}/{video_show_reel_group_id}";
            request.AddUrlSegment("video_show_reel_group_id", video_show_reel_group_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
