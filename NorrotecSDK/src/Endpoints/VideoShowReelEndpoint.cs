/*
 * Builds REST requests for video show reels and hands each one to the shared SDK for execution,
 * returning its task without awaiting it. Every method follows the same pattern: it creates a
 * request with an HTTP verb, sets a route template, fills the `{...}` placeholders with GUID
 * strings, and adds query parameters or a JSON body. It then calls `Sdk.ExecuteAsync` typed with
 * the expected result wrapper. Two route families are used: the older
 * `videoshowreels/{brand_id}/...` routes return `Models.VideoShowReel`, while the
 * `videoshowreels/v2/...` routes return `VideoShowReelInfo`.
 */
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Threading.Tasks;
using Norrotec.SDK;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {

    /// <summary>
    /// Class to handle all Video ShowReels API endpoints.
    /// </summary>
    public class VideoShowReelEndpoint : EndpointBase {

        /// <summary>
        /// Get VideoShowReels for brand.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="keyword"></param>
        /// <param name="output_video_asset_id"></param>
        /// <param name="output_image_asset_id"></param>
        /// <param name="user_id_creator"></param>
        /// <param name="reel_status"></param>
        /// <param name="locked_by_user_id"></param>
        /// <returns></returns>
        public Task<ListResult<Models.VideoShowReel>> GetReelsByBrand (
            Guid brand_id,
            int skip = 0,
            int take = 10,
            string order_by = "", 
            bool descending = false, 
            string keyword = "", 
            Guid? output_video_asset_id = null, 
            Guid? output_image_asset_id = null, 
            Guid? user_id_creator = null,
            ReelCompleteStatus? reel_status = null,
            Guid? locked_by_user_id = null) {

            // A GET request, so the parameters added below with RestSharp's default parameter type
            // are sent in the query string rather than a body.
            var request = new RestRequestEx(Method.GET);

            // This is the non-v2 route, which is why the result element type is
            // `Models.VideoShowReel` rather than the `VideoShowReelInfo` returned by the v2
            // methods.
            request.Resource = "videoshowreels/{brand_id}/reels";

            // `Guid.ToString()` yields the hyphenated 36-character form, which replaces
            // `{brand_id}` in the resource when RestSharp builds the URL.
            request.AddUrlSegment("brand_id", brand_id.ToString());

            // With the defaults, skip 0 and take 10, the query carries `skip=0&take=10`; a caller
            // wanting the third page of ten passes skip 20.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // Empty-string defaults for `order_by` and `keyword` are still added as parameters
            // rather than omitted.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The nullable filters are passed through unchanged, and a null means the caller set
            // no value for that filter.
            request.AddParameter("output_video_asset_id", output_video_asset_id);
            request.AddParameter("output_image_asset_id", output_image_asset_id);
            request.AddParameter("user_id_creator", user_id_creator);
            // `reel_status` exists only on this method; `Find` has no equivalent parameter, so
            // status filtering is available only through this older route.
            request.AddParameter("reel_status", reel_status);
            request.AddParameter("locked_by_user_id", locked_by_user_id);

            // The generic argument fixes how the response is deserialized, so it must match the
            // route's response shape.
            return Sdk.ExecuteAsync<ListResult<Models.VideoShowReel>>(request);
        }

        /// <summary>
        /// Lock/unlock a show reel
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="video_show_reel_id"></param>
        /// <param name="videoshowreel"></param>
        /// <returns></returns>
        public Task<ItemResult<Models.VideoShowReel>> LockUnlockReelAsync(Guid brand_id, Guid video_show_reel_id, VideoShowReelLockedInput videoshowreel) {

            // A PUT whose JSON body carries the desired lock state; the reel is addressed by both
            // brand and reel id in the path.
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "videoshowreels/{brand_id}/{video_show_reel_id}/lockunlockreel";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("video_show_reel_id", video_show_reel_id.ToString());
            request.AddJsonBody(videoshowreel);
            return Sdk.ExecuteAsync<ItemResult<Models.VideoShowReel>>(request);
        }

        /// <summary>
        /// The SDK instance given here is passed to `EndpointBase`, and every method reaches the
        /// network through the `Sdk` member that comes from it.
        /// </summary>
        public VideoShowReelEndpoint(NorrotecSDK api) : base (api) {
            
        }

        /// <summary>
        /// This method is used to retrieve information about an VideoShowReel.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="video_show_reel_id"></param>
        /// <returns></returns>
        public Task<ItemResult<VideoShowReelInfo>> GetVideoShowReelAsync(Guid brand_id, Guid video_show_reel_id) {

            var request = new RestRequestEx(Method.GET);

            // This v2 route is shared by get, update and delete, which differ only in the HTTP
            // verb.
            request.Resource = "videoshowreels/v2/{brand_id}/{video_show_reel_id}";

            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("video_show_reel_id", video_show_reel_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<VideoShowReelInfo>>(request);
        }

        /// <summary>
        /// This method is used to find VideoShowReels.
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        public Task<ListResult<VideoShowReelInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false,
            Guid? output_video_asset_id = null, Guid? output_image_asset_id = null, Guid? user_id_creator = null, Guid? locked_by_user_id = null) {

            var request = new RestRequestEx(Method.GET);

            // The v2 brand collection route: GET here lists reels, while POST on the same route in
            // `CreateVideoShowReelAsync` creates one.
            request.Resource = "videoshowreels/v2/{brand_id}";

            request.AddUrlSegment("brand_id", brand_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("output_video_asset_id", output_video_asset_id);
            request.AddParameter("output_image_asset_id", output_image_asset_id);
            request.AddParameter("user_id_creator", user_id_creator);
            request.AddParameter("locked_by_user_id", locked_by_user_id);

            return Sdk.ExecuteAsync<ListResult<VideoShowReelInfo>>(request);
        }

        /// <summary>
        /// This method is used to create a VideoShowReel.
        /// </summary>
        /// <param name="videoshowreel"></param>
        /// <returns></returns>
        public Task<ItemResult<VideoShowReelInfo>> CreateVideoShowReelAsync(Guid brand_id, VideoShowReelInfo videoshowreel) {

            var request = new RestRequestEx(Method.POST);

            // No reel id appears in the path because a new reel has none yet.
            request.Resource = "videoshowreels/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(videoshowreel);
            return Sdk.ExecuteAsync<ItemResult<VideoShowReelInfo>>(request);
        }

        /// <summary>
        /// This method is used to update a VideoShowReel.
        /// </summary>
        /// <param name="videoshowreel"></param>
        /// <returns></returns>
        public Task<ItemResult<VideoShowReelInfo>> UpdateVideoShowReelAsync(Guid brand_id, Guid video_show_reel_id, VideoShowReelInfo videoshowreel) {

            var request = new RestRequestEx(Method.PUT);

            request.Resource = "videoshowreels/v2/{brand_id}/{video_show_reel_id}";
            // Segments are matched by name, so adding the reel id before the brand id has no
            // effect on the final URL.
            request.AddUrlSegment("video_show_reel_id", video_show_reel_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(videoshowreel);
            return Sdk.ExecuteAsync<ItemResult<VideoShowReelInfo>>(request);
        }

        /// <summary>
        /// This method is used to delete a VideoShowReel.
        /// </summary>
        /// <returns></returns>
        public Task<ActionResult> DeleteVideoShowReelAsync(Guid brand_id, Guid video_show_reel_id) {

            // A DELETE carries no body, and the result is an `ActionResult` with no item payload.
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "videoshowreels/v2/{brand_id}/{video_show_reel_id}";
            request.AddUrlSegment("video_show_reel_id", video_show_reel_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
