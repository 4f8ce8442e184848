/*
 * Wraps the brand-scoped routes under samplingbundleitemactions/v2 for fetching, creating,
 * updating, reprioritizing and deleting single actions; there is no search method. Each method
 * builds its own RestRequestEx and fills {brand_id}, plus {sampling_bundle_action_id} and
 * {priority} where the route has them, by name. It attaches a JSON body only for create and
 * update, then passes the request to the inherited Sdk.ExecuteAsync and returns that task
 * unawaited. No fields are kept here, so each call stands on its own.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// SamplingBundleItemAction Endpoint 
    /// </summary>
    public class SamplingBundleItemActionEndpoint : EndpointBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="api"></param>
        public SamplingBundleItemActionEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a single item by id.
        /// </summary>
        /// <returns>ItemResult&lt;SamplingBundleItemActionInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleItemActionInfo>> GetSamplingBundleItemActionAsync(Guid brand_id, Guid sampling_bundle_action_id)
        {
            var request = new RestRequestEx(Method.GET);
            // For brand B and action A the path becomes samplingbundleitemactions/v2/B/A. The id
            // placeholder is named sampling_bundle_action_id, and AddUrlSegment must use exactly
            // that name to fill it.
            request.Resource = "samplingbundleitemactions/v2/{brand_id}/{sampling_bundle_action_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_bundle_action_id", sampling_bundle_action_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleItemActionInfo>>(request);
        }
        
        /// <summary>
        /// Creates a new item.
        /// </summary>
        /// <param name="samplingbundleitemaction">The input details.</param>
        /// <returns>ItemResult&lt;SamplingBundleItemActionInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleItemActionInfo>> CreateSamplingBundleItemActionAsync(Guid brand_id, SamplingBundleItemActionInfo samplingbundleitemaction)
        {
            var request = new RestRequestEx(Method.POST);
            // Create posts to the collection path with only brand_id in it, and the whole
            // SamplingBundleItemActionInfo goes in the JSON body.
            request.Resource = "samplingbundleitemactions/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(samplingbundleitemaction);
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleItemActionInfo>>(request);
        }

        /// <summary>
        /// Updates an exisitng item.
        /// </summary>
        /// <param name="samplingbundleitemaction">The input details.</param>
        /// <returns>ItemResult&lt;SamplingBundleItemActionInfo&gt;.</returns>
        public Task<ItemResult<SamplingBundleItemActionInfo>> UpdateSamplingBundleItemActionAsync(Guid brand_id, Guid sampling_bundle_action_id, SamplingBundleItemActionInfo samplingbundleitemaction)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "samplingbundleitemactions/v2/{brand_id}/{sampling_bundle_action_id}";
            // Placeholders are matched by name, so filling sampling_bundle_action_id before
            // brand_id gives the same path as the reverse order used in the get method.
            request.AddUrlSegment("sampling_bundle_action_id", sampling_bundle_action_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(samplingbundleitemaction);
            return Sdk.ExecuteAsync<ItemResult<SamplingBundleItemActionInfo>>(request);
        }
        
        /// <summary>
        /// Update the priority of an existing item.
        /// </summary>
        /// <param name="priority">The new priority.</param>
        /// <returns>ActionResult.</returns>
        public Task<ActionResult> UpdateSamplingBundleItemActionPriorityAsync(Guid brand_id, Guid sampling_bundle_action_id, int priority)
        {
            // A priority change is a POST with no body, and the new value rides in the path:
            // priority 3 for brand B and action A gives
            // samplingbundleitemactions/v2/B/A/update_priority/3.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "samplingbundleitemactions/v2/{brand_id}/{sampling_bundle_action_id}/update_priority/{priority}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_bundle_action_id", sampling_bundle_action_id.ToString());
            // No range check is made here, so zero or negative priorities are put in the path as
            // they are, and a negative value keeps its minus sign.
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Deletes an existing item.
        /// </summary>
        /// <param name="sampling_bundle_action_id">The id of the item to be deleted.</param>
        /// <returns>ActionResult.</returns>
        public Task<ActionResult> DeleteSamplingBundleItemActionAsync(Guid brand_id, Guid sampling_bundle_action_id)
        {
            // DELETE sends no body, so the two path ids alone select the action, and the response
            // is read as an ActionResult.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "samplingbundleitemactions/v2/{brand_id}/{sampling_bundle_action_id}";
            request.AddUrlSegment("sampling_bundle_action_id", sampling_bundle_action_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
