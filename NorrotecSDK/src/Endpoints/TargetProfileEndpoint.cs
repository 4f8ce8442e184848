/*
 * Wraps the target-profile routes of a REST API as typed calls, most of them scoped to one brand.
 * Each request method builds a new RestRequestEx with an HTTP verb and a resource template. It
 * fills the braced placeholders from Guid arguments, adds paging, sorting and filter values or a
 * JSON body, and hands the request to the inherited Sdk executor. It returns that executor's task
 * without awaiting it. The only state the methods share is that executor. Lists come back as
 * ListResult, single profiles as ItemResult, and delete as a bare ActionResult.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using FileIO = System.IO.File;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Declares no fields of its own; every request goes through the Sdk member it inherits, which
    /// the constructor below sets by passing the shared instance to EndpointBase.
    /// </summary>
    public class TargetProfileEndpoint : EndpointBase
    {
        /// <summary>Function to get targetprofile list.</summary>
        public Task<ListResult<TargetProfile>> GetTargetProfileByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "targetprofiles/by_brand/{brand_id}";
            // The brand Guid is written in its default hyphenated 36-character form and replaces
            // {brand_id}, so the whole id becomes one path segment.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // skip and take page the list; for example, skip=20 with take=10 asks for the third
            // page of ten, and the defaults ask for the first ten.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // order_by and descending are added even at their defaults, because the method does
            // not drop empty or false values itself.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // Nothing runs after the request is handed over; the result arrives only through the
            // returned task.
            return Sdk.ExecuteAsync<ListResult<TargetProfile>>(request);
        }

        /// <summary>Function to get targetprofile aggregate search.</summary>
        public Task<ItemResult<TargetingAggregateData>> AggregateSearchByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_targetprofile_by = "", string order_brandclusters_by = "", bool descending = false, bool? enable_quota_exports = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "targetprofiles/by_brand/{brand_id}/aggregate";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("keyword", keyword);
            request.AddParameter("take", take);
            request.AddParameter("order_targetprofile_by", order_targetprofile_by);
            request.AddParameter("order_brandclusters_by", order_brandclusters_by);
            request.AddParameter("descending", descending);
            // enable_quota_exports is nullable and goes to AddParameter unchanged, so a caller
            // that leaves it null passes null rather than false.
            request.AddParameter("enable_quota_exports", enable_quota_exports);
            return Sdk.ExecuteAsync<ItemResult<TargetingAggregateData>>(request);
        }

        /// <summary>
        /// The shared NorrotecSDK instance is passed to the base so every request goes through the
        /// same executor.
        /// </summary>
        public TargetProfileEndpoint(NorrotecSDK api) :
            base(api)
        {

        }

        /// <summary>
        /// Function to get targetprofile.
        /// </summary>
        public Task<ItemResult<TargetProfileInfo>> GetTargetProfileAsync(Guid brand_id, Guid target_profile_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The v2 route carries both ids in the path, brand first, so a single profile is
            // addressed by its brand and its own id together.
            request.Resource = "targetprofiles/v2/{brand_id}/{target_profile_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("target_profile_id", target_profile_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TargetProfileInfo>>(request);
        }

        /// <summary>
        /// Function to get targetprofile list.
        /// </summary>
        public Task<ListResult<TargetProfileInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? user_id_creator = null, Guid? user_id_modifier = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "targetprofiles/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Both user filters are optional Guids and are passed as given, null included.
            request.AddParameter("user_id_creator", user_id_creator);
            request.AddParameter("user_id_modifier", user_id_modifier);
            return Sdk.ExecuteAsync<ListResult<TargetProfileInfo>>(request);
        }

        public Task<ItemResult<TargetProfileInfo>> CreateTargetProfileAsync(Guid brand_id, TargetProfileInfo targetprofile)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "targetprofiles/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The profile object becomes the JSON body; the brand in the path comes from brand_id,
            // not from any field of that object.
            request.AddJsonBody(targetprofile);
            return Sdk.ExecuteAsync<ItemResult<TargetProfileInfo>>(request);
        }

        public Task<ItemResult<TargetProfileInfo>> UpdateTargetProfileAsync(Guid brand_id, Guid target_profile_id, TargetProfileInfo targetprofile)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "targetprofiles/v2/{brand_id}/{target_profile_id}";
            // Segments are matched by name, so filling target_profile_id before brand_id still
            // yields targetprofiles/v2/{brand}/{profile}.
            request.AddUrlSegment("target_profile_id", target_profile_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(targetprofile);
            return Sdk.ExecuteAsync<ItemResult<TargetProfileInfo>>(request);
        }

        public Task<ActionResult> DeleteTargetProfileAsync(Guid brand_id, Guid target_profile_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "targetprofiles/v2/{brand_id}/{target_profile_id}";
            // Delete sends no body; the two path ids alone pick the profile, filled by name as in
            // the update above.
            request.AddUrlSegment("target_profile_id", target_profile_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
