/*
 * Wraps the brand-scoped routes under samplingbundleitems/v2: fetch one item, search with paging
 * and filters, create, update and delete. Every method makes a new RestRequestEx and fills
 * {brand_id} by name, plus {sampling_bundle_item_id} for single-item calls. It adds query
 * parameters for the search or a JSON body for create and update, then returns the unawaited task
 * from the inherited Sdk.ExecuteAsync, typed as ItemResult, ListResult or ActionResult. The class
 * holds no state of its own, so its calls need no particular order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// SamplingBundleItem Endpoint 
    /// </summary>
    public class SamplingBundleItemEndpoint : EndpointBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="api"></param>
        public SamplingBundleItemEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a single item by id.
        /// </summary>
        /// <returns>ItemResult&lt;SamplingBundleItemInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleItemInfo>> GetSamplingBundleItemAsync(Guid brand_id, Guid sampling_bundle_item_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "samplingbundleitems/v2/{brand_id}/{sampling_bundle_item_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_bundle_item_id", sampling_bundle_item_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleItemInfo>>(request);
        }
        
        /// <summary>
        /// Returns a paged list of details based on criteria match.
        /// </summary>
        /// <param name="skip">The skip.</param>
        /// <returns>ListResult&lt;SamplingBundleItemInfo&gt;.</returns>
        public Task<ListResult<SamplingBundleItemInfo>> Find(
            Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "",
            bool descending = false, Guid? sampling_bundle_id = null, Guid? sampling_package_item_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            // Only brand_id goes into the path; the paging, sorting and filter values below become
            // query-string parameters on this GET.
            request.Resource = "samplingbundleitems/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // All of these are added whatever their value, so the defaults go out too: Find(b)
            // alone sends skip 0, take 10, an empty keyword and order_by, and descending false.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // These nullable Guid filters are handed to AddParameter as they are, with no null
            // check in this method.
            request.AddParameter("sampling_bundle_id", sampling_bundle_id);
            request.AddParameter("sampling_package_item_id", sampling_package_item_id);
            return Sdk.ExecuteAsync<ListResult<SamplingBundleItemInfo>>(request);
        }
        
        /// <summary>
        /// Creates a new item.
        /// </summary>
        /// <param name="samplingbundleitem">The input details.</param>
        /// <returns>ItemResult&lt;SamplingBundleItemInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleItemInfo>> CreateSamplingBundleItemAsync(Guid brand_id, SamplingBundleItemInfo samplingbundleitem)
        {
            var request = new RestRequestEx(Method.POST);
            // This is a POST to the collection path, so the new item travels as the JSON body and
            // only brand_id is in the URL.
            request.Resource = "samplingbundleitems/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(samplingbundleitem);
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleItemInfo>>(request);
        }

        /// <summary>
        /// Updates an exisitng item.
        /// </summary>
        /// <param name="samplingbundleitem">The input details.</param>
        /// <returns>ItemResult&lt;SamplingBundleItemInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleItemInfo>> UpdateSamplingBundleItemAsync(
            Guid brand_id, Guid sampling_bundle_item_id, SamplingBundleItemInfo samplingbundleitem)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "samplingbundleitems/v2/{brand_id}/{sampling_bundle_item_id}";
            // AddUrlSegment matches placeholders by name, so their order does not matter, but both
            // ids are needed to complete the path.
            request.AddUrlSegment("sampling_bundle_item_id", sampling_bundle_item_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The whole SamplingBundleItemInfo is serialized as the body, and the record that is
            // changed is decided by the path ids.
            request.AddJsonBody(samplingbundleitem);
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleItemInfo>>(request);
        }

        /// <summary>
        /// Deletes an existing item.
        /// </summary>
        /// <param name="sampling_bundle_item_id">The id of the item to be deleted.</param>
        /// <returns>ActionResult.</returns>
        public Task<ActionResult> DeleteSamplingBundleItemAsync(Guid brand_id, Guid sampling_bundle_item_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            // DELETE carries no body, so the brand and item ids in the path are the only
            // identifiers sent, and the response is read as an ActionResult.
            request.Resource = "samplingbundleitems/v2/{brand_id}/{sampling_bundle_item_id}";
            request.AddUrlSegment("sampling_bundle_item_id", sampling_bundle_item_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
