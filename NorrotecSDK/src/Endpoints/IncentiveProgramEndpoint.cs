/*
 * Calls the incentive programs API. Besides get, paged find, create, update and delete on
 * incentiveprograms, it looks up available programs and applies a referral token. The available
 * lookup returns slim records filtered by an optional program kind and an optional specific
 * program id, while applying a code returns a full IncentiveProgramInfo. Each method builds one
 * RestRequestEx, hands it to Sdk.ExecuteAsync and returns that task, with no state shared between
 * calls.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
	public class IncentiveProgramEndpoint : EndpointBase
	{
		
		/// <summary>
		/// Both filters are nullable and default to null, and both are passed to AddParameter as
		/// they are; the kind is an IncentiveProgramKind value, not a string.
		/// </summary>
		public Task<ListResult<IncentiveProgramSlim>> GetAvailableAsync(IncentiveProgramKind? incentive_program_kind = null, Guid? specific_incentive_program_id = null)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "incentiveprograms/available";
			// Query values are matched by name, so adding these two in a different order from the
			// signature has no effect.
			apiRequest.AddParameter("specific_incentive_program_id", specific_incentive_program_id);
			apiRequest.AddParameter("incentive_program_kind", incentive_program_kind);

			return Sdk.ExecuteAsync<ListResult<IncentiveProgramSlim>>(apiRequest);
		}

		/// <summary>
		/// The token goes into the path without being changed by this code, so a token ABC123 gives
		/// incentiveprograms/apply_code/ABC123.
		/// </summary>
		public Task<ItemResult<IncentiveProgramInfo>> ApplyCodeAsync(string referral_token)
		{
			// POST with no body: the token in the path is the only input sent.
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "incentiveprograms/apply_code/{referral_token}";
			apiRequest.AddUrlSegment("referral_token", referral_token);

			return Sdk.ExecuteAsync<ItemResult<IncentiveProgramInfo>>(apiRequest);
		}

		/// <summary>
		/// The api instance is passed to EndpointBase; the methods above and below reach it only
		/// through Sdk.
		/// </summary>
		public IncentiveProgramEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// Returns a [IncentiveProgram](#incentiveprogram)
		/// </summary>
		public Task<ItemResult<IncentiveProgramInfo>> GetIncentiveProgramAsync(Guid incentive_program_id)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "incentiveprograms/{incentive_program_id}";
			// The segment name must match the {incentive_program_id} placeholder, which the update
			// and delete methods reuse.
			apiRequest.AddUrlSegment("incentive_program_id", incentive_program_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<IncentiveProgramInfo>>(apiRequest);
		}

		/// <summary>
		/// Returns a list of [IncentivePrograms](#incentiveprogram)
		/// </summary>
		public Task<ListResult<IncentiveProgramInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, bool? enabled = null)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "incentiveprograms";
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);
			apiRequest.AddParameter("keyword", keyword);
			// enabled has three states: null by default, true or false. It is added without a null
			// check, next to the usual paging and sort values.
			apiRequest.AddParameter("enabled", enabled);

			return Sdk.ExecuteAsync<ListResult<IncentiveProgramInfo>>(apiRequest);
		}

		/// <summary>
		/// Creates a [IncentiveProgram](#incentiveprogram). Returns the created object.
		/// </summary>
		public Task<ItemResult<IncentiveProgramInfo>> CreateIncentiveProgramAsync(IncentiveProgramInfo incentiveprogram)
		{
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "incentiveprograms";
			// The program is serialised whole as the JSON body; the created record comes back in
			// ItemResult.
			apiRequest.AddJsonBody(incentiveprogram);

			return Sdk.ExecuteAsync<ItemResult<IncentiveProgramInfo>>(apiRequest);
		}

		/// <summary>
		/// Updates a [IncentiveProgram](#incentiveprogram). Returns the updated object.
		/// </summary>
		public Task<ItemResult<IncentiveProgramInfo>> UpdateIncentiveProgramAsync(Guid incentive_program_id, IncentiveProgramInfo incentiveprogram)
		{
			var apiRequest = new RestRequestEx(Method.PUT);
			apiRequest.Resource = "incentiveprograms/{incentive_program_id}";
			apiRequest.AddUrlSegment("incentive_program_id", incentive_program_id.ToString());
			// The path id chooses the program to update; this code does not compare it with an id
			// inside the body.
			apiRequest.AddJsonBody(incentiveprogram);

			return Sdk.ExecuteAsync<ItemResult<IncentiveProgramInfo>>(apiRequest);
		}

		/// <summary>
		/// Delete a [IncentiveProgram](#incentiveprogram).
		/// </summary>
		public Task<ActionResult> DeleteIncentiveProgramAsync(Guid incentive_program_id)
		{
			var apiRequest = new RestRequestEx(Method.DELETE);
			apiRequest.Resource = "incentiveprograms/{incentive_program_id}";
			apiRequest.AddUrlSegment("incentive_program_id", incentive_program_id.ToString());

			// Delete returns only an ActionResult, with no program attached.
			return Sdk.ExecuteAsync<ActionResult>(apiRequest);
		}
	}
}
