using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Cost tier conversion endpoint used
    /// for accessing APIs related to cost tier conversions.
    /// </summary>
    public class CostTierConversionEndpoint : EndpointBase
    {
        /// <summary>
        /// Every request below is built on the resource path alone and handed to Sdk.ExecuteAsync,
        /// which is responsible for the base address and sending.
        /// </summary>
        public CostTierConversionEndpoint(NorrotecSDK api)
            : base(api) { }

        /// <summary>
        /// Retrieves a cost tier conversion.
        /// </summary>
        /// <param name="cost_tier_conversion_id">Identifier of the cost tier conversion to be retrieved.</param>
        public Task<ItemResult<CostTierConversionInfo>> GetCostTierConversionAsync (System.Guid cost_tier_conversion_id)
        {
            // A Guid renders in the default hyphenated "D" form through ToString, so the path
            // segment never needs escaping.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "costtierconversions/{cost_tier_conversion_id}"
            };
            // The placeholder name must match the braces in Resource exactly, or the literal
            // "{cost_tier_conversion_id}" stays in the path.
            request.AddUrlSegment("cost_tier_conversion_id", cost_tier_conversion_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<CostTierConversionInfo>>(request);
        }

        /// <summary>
        /// Finds all qualified cost tier conversions.
        /// </summary>
        public Task<ListResult<CostTierConversionInfo>> Find (
            int skip = 0, 
            int take = 10, 
            string keyword = "", 
            string order_by = "", 
            bool descending = false, 
            System.Guid? cost_tier_id_left = null, 
            System.Guid? cost_tier_id_right = null)
        {
            // With the defaults skip 0 and take 10, a call with no arguments asks for the first
            // ten conversions.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "costtierconversions"
            };
            // Paging, ordering and keyword are sent as query values even when left at their
            // defaults, so the service always sees them.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The two tier filters are nullable, and a null is passed through as the parameter
            // value; leaving both null filters on neither side.
            request.AddParameter("cost_tier_id_left", cost_tier_id_left);
            request.AddParameter("cost_tier_id_right", cost_tier_id_right);

            return Sdk.ExecuteAsync<ListResult<CostTierConversionInfo>>(request);
        }

         /// <summary>
        /// Retrieves all cost tier conversions by cost tier left.
        /// </summary>
        /// <param name="cost_tier_id">Identifier of the cost tier left.</param>
        public Task<ListResult<CostTierConversionInfo>> GetCostTierConversionByCostTierLeftAsync (
            System.Guid cost_tier_id, 
            int skip = 0, 
            int take = 10, 
            string order_by = "", 
            bool descending = false)
        {
            // The left-side tier identifier travels in the path, while paging and ordering go in
            // the query string.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "costtierconversions/by_costtierleft/{cost_tier_id}"
            };
            // This placeholder must match "{cost_tier_id}" in the Resource string for the
            // identifier to be substituted.
            request.AddUrlSegment("cost_tier_id", cost_tier_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<CostTierConversionInfo>>(request);
        }
            
        /// <summary>
        /// Retrieves all cost tier conversions by cost tier right.
        /// </summary>
        /// <param name="cost_tier_id">Identifier of the cost tier right.</param>
        public Task<ListResult<CostTierConversionInfo>> GetCostTierConversionByCostTierRightAsync (
            System.Guid cost_tier_id, 
            int skip = 0, 
            int take = 10, 
            string order_by = "", 
            bool descending = false)
        {
            // This mirrors the left-side lookup but uses the by_costtierright path, so swapping
            // the two methods swaps the side being matched.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "costtierconversions/by_costtierright/{cost_tier_id}"
            };
            request.AddUrlSegment("cost_tier_id", cost_tier_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<CostTierConversionInfo>>(request);
        }
          

        /// <summary>
        /// Creates a new cost tier conversion.
        /// </summary>
        /// <param name="costtierconversion">Specifies the properties on the new cost tier conversion to be created. </param>
        public Task<ItemResult<CostTierConversionInfo>> CreateCostTierConversionAsync (CostTierConversionInfo costtierconversion)
        {
            // The new conversion is sent as a JSON body; no identifier is placed in the path.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "costtierconversions"
            };
            // AddJsonBody serialises the whole object, so every property on it is posted,
            // including ones left at default values.
            request.AddJsonBody(costtierconversion);

            return Sdk.ExecuteAsync<ItemResult<CostTierConversionInfo>>(request);
        }
    }
}
