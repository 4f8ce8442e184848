/*
 * Calls the phases REST resource, where every route carries a brand id in the path. Listing by
 * mission uses the phases/for_mission route, while get, create, replace, reprioritize and delete
 * use the phases/v2 routes. Each method builds its own RestRequestEx, substitutes its Guid or int
 * path tokens, and hands back the unawaited task from Sdk.ExecuteAsync.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;

using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
	public class PhaseEndpoint : EndpointBase
	{
		/// <summary>
		/// Both ids are path tokens, and no skip or take is sent, unlike the paged list calls of
		/// the other endpoints.
		/// </summary>
		public Task<ListResult<Phase>> GetForMissionAsync(Guid brand_id, Guid mission_id)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="phases/for_mission/{brand_id}/{mission_id}";
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddUrlSegment("mission_id", mission_id.ToString());
			return Sdk.ExecuteAsync<ListResult<Phase>>(req);
		}

		public PhaseEndpoint(NorrotecSDK api) : base(api)
		{
		}

		public Task<ItemResult<PhaseInfo>> GetPhaseAsync(Guid brand_id, Guid phase_id)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="phases/v2/{brand_id}/{phase_id}";
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddUrlSegment("phase_id", phase_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PhaseInfo>>(req);
		}

		/// <summary>
		/// Create puts only the brand id in the path; the phase itself travels as the JSON body.
		/// </summary>
		public Task<ItemResult<PhaseInfo>> CreatePhaseAsync(Guid brand_id, PhaseInfo phase)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="phases/v2/{brand_id}";
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddJsonBody(phase);
			return Sdk.ExecuteAsync<ItemResult<PhaseInfo>>(req);
		}

		public Task<ItemResult<PhaseInfo>> UpdatePhaseAsync(Guid brand_id, Guid phase_id, PhaseInfo phase)
		{
			var req = new RestRequestEx(Method.PUT);
			req.Resource ="phases/v2/{brand_id}/{phase_id}";
			// Segments are matched to tokens by name, so adding phase_id before brand_id yields
			// the same URL as in GetPhaseAsync.
			req.AddUrlSegment("phase_id", phase_id.ToString());
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddJsonBody(phase);
			return Sdk.ExecuteAsync<ItemResult<PhaseInfo>>(req);
		}

		/// <summary>
		/// The new priority travels in the path rather than in a body: priority 3 produces
		/// phases/v2/{brand}/{phase}/update_priority/3. The call answers with an ActionResult, not
		/// the updated phase.
		/// </summary>
		public Task<ActionResult> UpdatePhasePriorityAsync(Guid brand_id, Guid phase_id, int priority)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="phases/v2/{brand_id}/{phase_id}/update_priority/{priority}";
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddUrlSegment("phase_id", phase_id.ToString());
			req.AddUrlSegment("priority", priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}

		public Task<ActionResult> DeletePhaseAsync(Guid brand_id, Guid phase_id)
		{
			var req = new RestRequestEx(Method.DELETE);
			req.Resource ="phases/v2/{brand_id}/{phase_id}";
			// As in UpdatePhaseAsync, the order in which the two segments are added has no effect
			// on the URL.
			req.AddUrlSegment("phase_id", phase_id.ToString());
			req.AddUrlSegment("brand_id", brand_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}
	}
}
