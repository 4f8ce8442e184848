/*
 * Maps household operations onto REST calls: get, paged find, create, update and delete, plus a
 * priority change with its own route. Every method builds a fresh RestRequestEx, fills path
 * placeholders, query values or a JSON body, and returns the unawaited task from Sdk.ExecuteAsync.
 * The priority call puts both of its values in the path and sends no body, unlike the PUT update,
 * which sends the whole HouseholdInfo. No state is shared between calls.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
	public class HouseholdEndpoint : EndpointBase
	{
		public HouseholdEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// Returns a [Household](#household)
		/// </summary>
		public Task<ItemResult<HouseholdInfo>> GetHouseholdAsync(Guid household_id)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "households/{household_id}";
			// The segment name has to match the {household_id} placeholder for the Guid to land in
			// the path.
			apiRequest.AddUrlSegment("household_id", household_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<HouseholdInfo>>(apiRequest);
		}

		/// <summary>
		/// Returns a list of [Households](#household)
		/// </summary>
		public Task<ListResult<HouseholdInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "households";
			// Paging and sort values go out as query values; the defaults send skip=0, take=10 and
			// descending false, with empty order_by and keyword passed through unchanged.
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);
			apiRequest.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<HouseholdInfo>>(apiRequest);
		}

		/// <summary>
		/// Creates a [Household](#household). Returns the created object.
		/// </summary>
		public Task<ItemResult<HouseholdInfo>> CreateHouseholdAsync(HouseholdInfo household)
		{
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "households";
			// The household is sent whole as the JSON body against the collection path, with no id
			// in the URL.
			apiRequest.AddJsonBody(household);

			return Sdk.ExecuteAsync<ItemResult<HouseholdInfo>>(apiRequest);
		}

		/// <summary>
		/// Updates a [Household](#household). Returns the updated object.
		/// </summary>
		public Task<ItemResult<HouseholdInfo>> UpdateHouseholdAsync(Guid household_id, HouseholdInfo household)
		{
			var apiRequest = new RestRequestEx(Method.PUT);
			apiRequest.Resource = "households/{household_id}";
			apiRequest.AddUrlSegment("household_id", household_id.ToString());
			// The path id chooses the household, and the body carries the full replacement object.
			apiRequest.AddJsonBody(household);

			return Sdk.ExecuteAsync<ItemResult<HouseholdInfo>>(apiRequest);
		}

		/// <summary>
		/// Updates the priority of a [Household](#household).
		/// </summary>
		public Task<ActionResult> UpdateHouseholdPriorityAsync(Guid household_id, int priority)
		{
			// POST is used even though nothing is sent in the body; both inputs live in the URL.
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "households/{household_id}/update_priority/{priority}";
			apiRequest.AddUrlSegment("household_id", household_id.ToString());
			// The int becomes text through ToString, so priority 3 yields
			// households/{household_id}/update_priority/3.
			apiRequest.AddUrlSegment("priority", priority.ToString());

			// Returns an ActionResult, so no updated household comes back from this call.
			return Sdk.ExecuteAsync<ActionResult>(apiRequest);
		}

		/// <summary>
		/// Delete a [Household](#household).
		/// </summary>
		public Task<ActionResult> DeleteHouseholdAsync(Guid household_id)
		{
			var apiRequest = new RestRequestEx(Method.DELETE);
			apiRequest.Resource = "households/{household_id}";
			apiRequest.AddUrlSegment("household_id", household_id.ToString());

			// Like the priority change, delete reports its outcome through ActionResult alone.
			return Sdk.ExecuteAsync<ActionResult>(apiRequest);
		}
	}
}
