/*
 * Provides create, read, update, delete and paged listing for global cost tiers. Each call builds
 * one RestRequestEx and returns the task from Sdk.ExecuteAsync. The item calls share the
 * globalcosttiers/{global_cost_tier_id} template, while Find and create use the bare collection
 * path. No state is kept between calls, so no call order is needed.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
	public class GlobalCostTierEndpoint : EndpointBase
	{
		public GlobalCostTierEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// Returns a [GlobalCostTier](#globalcosttier)
		/// </summary>
		public Task<ItemResult<GlobalCostTierInfo>> GetGlobalCostTierAsync(Guid global_cost_tier_id)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "globalcosttiers/{global_cost_tier_id}";
			// The placeholder and segment name must stay identical here and in the update and
			// delete methods, which reuse the same template.
			apiRequest.AddUrlSegment("global_cost_tier_id", global_cost_tier_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<GlobalCostTierInfo>>(apiRequest);
		}

		/// <summary>
		/// Returns a list of [GlobalCostTiers](#globalcosttier)
		/// </summary>
		public Task<ListResult<GlobalCostTierInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "globalcosttiers";
			// With the defaults the query carries skip=0, take=10, empty order_by and keyword
			// values, and descending as false.
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);
			apiRequest.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<GlobalCostTierInfo>>(apiRequest);
		}

		/// <summary>
		/// Creates a [GlobalCostTier](#globalcosttier). Returns the created object.
		/// </summary>
		public Task<ItemResult<GlobalCostTierInfo>> CreateGlobalCostTierAsync(GlobalCostTierInfo globalcosttier)
		{
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "globalcosttiers";
			// The tier is serialised whole as JSON, and the created object comes back wrapped in
			// ItemResult.
			apiRequest.AddJsonBody(globalcosttier);

			return Sdk.ExecuteAsync<ItemResult<GlobalCostTierInfo>>(apiRequest);
		}

		/// <summary>
		/// Updates a [GlobalCostTier](#globalcosttier). Returns the updated object.
		/// </summary>
		public Task<ItemResult<GlobalCostTierInfo>> UpdateGlobalCostTierAsync(Guid global_cost_tier_id, GlobalCostTierInfo globalcosttier)
		{
			var apiRequest = new RestRequestEx(Method.PUT);
			apiRequest.Resource = "globalcosttiers/{global_cost_tier_id}";
			// The path id selects the tier to update; this code does not compare it with any id
			// inside the body.
			apiRequest.AddUrlSegment("global_cost_tier_id", global_cost_tier_id.ToString());
			apiRequest.AddJsonBody(globalcosttier);

			return Sdk.ExecuteAsync<ItemResult<GlobalCostTierInfo>>(apiRequest);
		}

		/// <summary>
		/// Delete a [GlobalCostTier](#globalcosttier).
		/// </summary>
		public Task<ActionResult> DeleteGlobalCostTierAsync(Guid global_cost_tier_id)
		{
			var apiRequest = new RestRequestEx(Method.DELETE);
			apiRequest.Resource = "globalcosttiers/{global_cost_tier_id}";
			apiRequest.AddUrlSegment("global_cost_tier_id", global_cost_tier_id.ToString());

			// The outcome of the delete comes back only as an ActionResult, with no tier attached.
			return Sdk.ExecuteAsync<ActionResult>(apiRequest);
		}
	}
}
