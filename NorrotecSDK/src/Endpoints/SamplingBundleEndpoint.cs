/*
 * Wraps the brand-scoped sampling bundle routes under samplingbundles/v2, with one method for each
 * call: fetch, search, create, update and delete. Each method builds a new RestRequestEx and fills
 * the {brand_id} placeholder of its route, plus {sampling_bundle_id} where the route has one. It
 * then adds query parameters or a JSON body and returns the task from the inherited
 * Sdk.ExecuteAsync without awaiting it. The class keeps no fields of its own, so its calls share
 * no state here and need no particular order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// SamplingBundle Endpoint 
    /// </summary>
    public class SamplingBundleEndpoint : EndpointBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="api"></param>
        public SamplingBundleEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a single item by id.
        /// </summary>
        /// <returns>ItemResult&lt;SamplingBundleInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleInfo>> GetSamplingBundleAsync(Guid brand_id, Guid sampling_bundle_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The braces mark placeholders that AddUrlSegment replaces by name, so for brand B and
            // bundle X the resource becomes samplingbundles/v2/B/X, with each Guid written by
            // ToString in its hyphenated 36-character form.
            request.Resource = "samplingbundles/v2/{brand_id}/{sampling_bundle_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_bundle_id", sampling_bundle_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleInfo>>(request);
        }

        /// <summary>
        /// Returns a paged list of details based on criteria match.
        /// </summary>
        /// <param name="skip">The skip.</param>
        /// <returns>ListResult&lt;SamplingBundleInfo&gt;.</returns>
        public Task<ListResult<SamplingBundleInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "",
            bool descending = false, Guid? sampling_id = null, Guid? sampling_package_id = null, Guid? user_id_operator = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "samplingbundles/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // On this GET these values go into the query string, and every one is added whatever
            // its value, so the empty-string defaults for keyword and order_by are sent rather
            // than left out; Find(b, 20) sends skip 20, take 10 and descending false.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // These three filters are nullable Guids handed to AddParameter as they are; this
            // method does no null check before adding them.
            request.AddParameter("sampling_id", sampling_id);
            request.AddParameter("sampling_package_id", sampling_package_id);
            request.AddParameter("user_id_operator", user_id_operator);
            return Sdk.ExecuteAsync<ListResult<SamplingBundleInfo>>(request);
        }

        /// <summary>
        /// Creates a new item.
        /// </summary>
        /// <param name="samplingbundle">The input details.</param>
        /// <returns>ItemResult&lt;SamplingBundleInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleInfo>> CreateSamplingBundleAsync(Guid brand_id, SamplingBundleInfo samplingbundle)
        {
            // This uses the same collection route as Find but with POST, so only brand_id is in
            // the path and the new bundle travels as the JSON body.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "samplingbundles/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(samplingbundle);
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleInfo>>(request);
        }

        /// <summary>
        /// Updates an exisitng item.
        /// </summary>
        /// <param name="sampling_bundle_id">The input sampling_bundle_id to determine object to be updated.</param>
        /// <param name="samplingbundle">The input details.</param>
        /// <returns>ItemResult&lt;SamplingBundleInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleInfo>> UpdateSamplingBundleAsync(Guid brand_id, Guid sampling_bundle_id, SamplingBundleInfo samplingbundle)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "samplingbundles/v2/{brand_id}/{sampling_bundle_id}";
            // Each placeholder is matched by name, so the order of these two calls does not
            // matter, but both must be set for the path to be complete.
            request.AddUrlSegment("sampling_bundle_id", sampling_bundle_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The whole SamplingBundleInfo is serialized as the body, while the bundle that is
            // changed is chosen by the two path ids.
            request.AddJsonBody(samplingbundle);
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleInfo>>(request);
        }

        /// <summary>
        /// Deletes an existing item.
        /// </summary>
        /// <param name="sampling_bundle_id">The sampling_bundle_id to determine object to be deleted.</param>
        /// <returns>ActionResult.</returns>
        public Task<ActionResult> DeleteSamplingBundleAsync(Guid brand_id, Guid sampling_bundle_id)
        {
            // DELETE carries no body, so brand_id and sampling_bundle_id in the path are the only
            // identifiers sent, and the response is read as an ActionResult.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "samplingbundles/v2/{brand_id}/{sampling_bundle_id}";
            request.AddUrlSegment("sampling_bundle_id", sampling_bundle_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
