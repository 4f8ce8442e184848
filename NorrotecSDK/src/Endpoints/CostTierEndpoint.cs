using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Cost tier endpoint used
    /// for accessing APIs related to cost tiers.
    /// </summary>
    public class CostTierEndpoint : EndpointBase
    {
        /// <summary>
        /// Gets data for the current cost tier.
        /// </summary>
        public Task<ItemResult<CostTier>> GetCurrentCostTierAsync()
        {
            // This reads the fixed "current" path, so it takes no identifier and returns the
            // CostTier model rather than CostTierInfo.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "costtiers/current"
            };
            return Sdk.ExecuteAsync<ItemResult<CostTier>>(request);
        }

        /// <summary>
        /// The current-tier method above only uses Sdk, which the base constructor supplies, so
        /// member order here has no effect.
        /// </summary>
        public CostTierEndpoint(NorrotecSDK api)
            : base(api) { }

        /// <summary>
        /// Retrieves a cost tier.
        /// </summary>
        /// <param name="cost_tier_id">Identifier of the cost tier to be retrieved.</param>
        public Task<ItemResult<CostTierInfo>> GetCostTierAsync (System.Guid cost_tier_id)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "costtiers/{cost_tier_id}"
            };
            request.AddUrlSegment("cost_tier_id", cost_tier_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<CostTierInfo>>(request);
        }

        /// <summary>
        /// Finds all qualified cost tiers.
        /// </summary>
        public Task<ListResult<CostTierInfo>> Find (int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "costtiers"
            };
            // Skip and take are sent unchanged; a take of 10 with skip 20 asks for the third page
            // of ten.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<CostTierInfo>>(request);
        }

        /// <summary>
        /// Creates a new cost tier.
        /// </summary>
        /// <param name="costtier">Specifies the properties on the new cost tier to be created. </param>
        public Task<ItemResult<CostTierInfo>> CreateCostTierAsync (CostTierInfo costtier)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "costtiers"
            };
            request.AddJsonBody(costtier);

            return Sdk.ExecuteAsync<ItemResult<CostTierInfo>>(request);
        }

        /// <summary>
        /// Updates an existing cost tier.
        /// </summary>
        /// <param name="costtier">Specifies the updated properties for the cost tier. </param>
        public Task<ItemResult<CostTierInfo>> UpdateCostTierAsync (System.Guid cost_tier_id, CostTierInfo costtier)
        {
            // PUT carries the identifier in the path and the updated values in the body, so the
            // two must refer to the same tier.
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "costtiers/{cost_tier_id}"
            };
            request.AddUrlSegment("cost_tier_id", cost_tier_id.ToString());
            request.AddJsonBody(costtier);

            return Sdk.ExecuteAsync<ItemResult<CostTierInfo>>(request);
        }

        /// <summary>
        /// Deletes an existing cost tier.
        /// </summary>
        /// <param name="cost_tier_id">Specifies the id for the cost tier that needs to be deleted</param>
        public Task<ActionResult> DeleteCostTierAsync (System.Guid cost_tier_id)
        {
            // DELETE returns only an ActionResult, with no item payload.
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "costtiers/{cost_tier_id}"
            };
            request.AddUrlSegment("cost_tier_id", cost_tier_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
