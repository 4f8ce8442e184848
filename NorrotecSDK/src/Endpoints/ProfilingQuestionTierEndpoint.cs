/*
 * Wraps the profilingquestiontiers REST resource with get, create, replace, reprioritize and
 * delete; there is no list call. Each method builds a new RestRequestEx, fills path tokens by name
 * and, for writes, attaches the tier as a JSON body. It returns the unawaited task from
 * Sdk.ExecuteAsync.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;

using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
	public class ProfilingQuestionTierEndpoint : EndpointBase
	{
		public ProfilingQuestionTierEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// The tier id fills the path token in its default hyphenated Guid form.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionTierInfo>> GetProfilingQuestionTierAsync(Guid profiling_question_tier_id)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestiontiers/{profiling_question_tier_id}";
			req.AddUrlSegment("profiling_question_tier_id", profiling_question_tier_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionTierInfo>>(req);
		}

		public Task<ItemResult<ProfilingQuestionTierInfo>> CreateProfilingQuestionTierAsync(ProfilingQuestionTierInfo profilingquestiontier)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="profilingquestiontiers";
			req.AddJsonBody(profilingquestiontier);
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionTierInfo>>(req);
		}

		/// <summary>
		/// The path id addresses the tier, and the body carries the whole replacement object as
		/// JSON.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionTierInfo>> UpdateProfilingQuestionTierAsync(Guid profiling_question_tier_id, ProfilingQuestionTierInfo profilingquestiontier)
		{
			var req = new RestRequestEx(Method.PUT);
			req.Resource ="profilingquestiontiers/{profiling_question_tier_id}";
			req.AddUrlSegment("profiling_question_tier_id", profiling_question_tier_id.ToString());
			req.AddJsonBody(profilingquestiontier);
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionTierInfo>>(req);
		}

		/// <summary>
		/// The priority is written into the path rather than a body, so priority 2 gives
		/// profilingquestiontiers/{id}/update_priority/2. Only an ActionResult comes back.
		/// </summary>
		public Task<ActionResult> UpdateProfilingQuestionTierPriorityAsync(Guid profiling_question_tier_id, int priority)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="profilingquestiontiers/{profiling_question_tier_id}/update_priority/{priority}";
			req.AddUrlSegment("profiling_question_tier_id", profiling_question_tier_id.ToString());
			req.AddUrlSegment("priority", priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}

		/// <summary>
		/// Delete returns an ActionResult with no item payload.
		/// </summary>
		public Task<ActionResult> DeleteProfilingQuestionTierAsync(Guid profiling_question_tier_id)
		{
			var req = new RestRequestEx(Method.DELETE);
			req.Resource ="profilingquestiontiers/{profiling_question_tier_id}";
			req.AddUrlSegment("profiling_question_tier_id", profiling_question_tier_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}
	}
}
