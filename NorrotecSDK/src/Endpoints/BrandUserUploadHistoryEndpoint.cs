/*
 * Wraps upload-history records that sit under a brand. Every route starts with
 * branduseruploadhistories/v2/{brand_id}, so each call, create and the listing included, needs a
 * brand id. Single records add the history id as a second path segment. Each method assembles its
 * own RestRequestEx and returns the task from Sdk.ExecuteAsync, keeping no state between calls.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class BrandUserUploadHistoryEndpoint : EndpointBase
    {
        public BrandUserUploadHistoryEndpoint(NorrotecSDK api)
            : base(api)
        {
        }        

        /// <summary>
        /// Get BrandUserUploadHistory 
        /// </summary>
        /// <param name="brand_id">brand_id</param>
        /// <param name="brand_user_upload_history_id">brand_user_upload_history_id</param>
        public Task<ItemResult<BrandUserUploadHistoryInfo>> GetBrandUserUploadHistoryAsync(Guid brand_id, Guid brand_user_upload_history_id)
        {
            var request = new RestRequestEx(Method.GET);
            // Both ids are path segments, so for brand B and history H the path is
            // branduseruploadhistories/v2/B/H.
            request.Resource = "branduseruploadhistories/v2/{brand_id}/{brand_user_upload_history_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("brand_user_upload_history_id", brand_user_upload_history_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<BrandUserUploadHistoryInfo>>(request);
        }

        /// <summary>
        /// Get BrandUserUploadHistory Listings
        /// </summary>
        /// <param name="brand_id">brand_id</param>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="keyword">keyword</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        /// <param name="uploader_user_id">uploader_user_id</param>
        public Task<ListResult<BrandUserUploadHistoryInfo>> Find(
            Guid brand_id,
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? uploader_user_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            // The listing is scoped by brand in the path, which is why brand_id is a required
            // positional argument ahead of the paging defaults. Callers that name skip or take
            // must still supply it.
            request.Resource = "branduseruploadhistories/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // uploader_user_id narrows the brand's listing further and is passed through as null
            // when omitted.
            request.AddParameter("uploader_user_id", uploader_user_id);
            return Sdk.ExecuteAsync<ListResult<BrandUserUploadHistoryInfo>>(request);
        }

        /// <summary>
        /// Create a new BrandUserUploadHistory
        /// </summary>
        /// <param name="brand_id">brand_id</param>
        /// <param name="branduseruploadhistory">BrandUserUploadHistory to be created</param>
        public Task<ItemResult<BrandUserUploadHistoryInfo>> CreateBrandUserUploadHistoryAsync(Guid brand_id, BrandUserUploadHistoryInfo branduseruploadhistory)
        {
            var request = new RestRequestEx(Method.POST);
            // The brand comes from the path argument, not from the body object, and nothing here
            // checks that the two agree.
            request.Resource = "branduseruploadhistories/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(branduseruploadhistory);
            return Sdk.ExecuteAsync<ItemResult<BrandUserUploadHistoryInfo>>(request);
        }

        /// <summary>
        /// Update a BrandUserUploadHistory
        /// </summary>
        /// <param name="brand_id">brand_id</param>
        /// <param name="brand_user_upload_history_id">BrandUserUploadHistory ID</param>
        /// <param name="branduseruploadhistory">BrandUserUploadHistory to be updated</param>
        public Task<ItemResult<BrandUserUploadHistoryInfo>> UpdateBrandUserUploadHistoryAsync(Guid brand_id, Guid brand_user_upload_history_id, BrandUserUploadHistoryInfo branduseruploadhistory)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "branduseruploadhistories/v2/{brand_id}/{brand_user_upload_history_id}";
            // These calls are in the reverse of the template's order, which is harmless because
            // substitution is by name. The argument order of the method itself still matters,
            // since both ids are Guids.
            request.AddUrlSegment("brand_user_upload_history_id", brand_user_upload_history_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The JSON body carries the new contents, and its own ids, if any, are not compared
            // with the two path values.
            request.AddJsonBody(branduseruploadhistory);
            return Sdk.ExecuteAsync<ItemResult<BrandUserUploadHistoryInfo>>(request);
        }

        /// <summary>
        /// Delete a BrandUserUploadHistory
        /// </summary>
        /// <param name="brand_id">brand_id</param>
        /// <param name="brand_user_upload_history_id">BrandUserUploadHistory ID</param>
        public Task<ActionResult> DeleteBrandUserUploadHistoryAsync(Guid brand_id, Guid brand_user_upload_history_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            // Uses the same two-segment path as get and update, and only an ActionResult comes
            // back.
            request.Resource = "branduseruploadhistories/v2/{brand_id}/{brand_user_upload_history_id}";
            request.AddUrlSegment("brand_user_upload_history_id", brand_user_upload_history_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
