/*
 * Wraps the brand-scoped globalmissionoutcomestatistics v2 REST resource. Each method builds a
 * RestRequestEx with an HTTP method and a resource template, fills the placeholders by name,
 * attaches a JSON body for create and update, and hands the request to Sdk.ExecuteAsync typed to
 * the expected result. The class keeps no fields of its own beyond what the constructor passes to
 * the base, so calls can be made in any order. One method queues a global screenout export for a
 * mission instead of working on a statistic record.
 */
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle globalmissionoutcomestatistic calls.
	/// </summary>
	public class GlobalMissionOutcomeStatisticEndpoint : EndpointBase
	{
		/// <summary>
		/// Posts with no body; both ids travel in the path, and the result is typed as a
		/// DataExportRequestSlim describing the queued export rather than the export content.
		/// </summary>
		public Task<ItemResult<DataExportRequestSlim>> QueueGlobalScreenoutExcel(Guid brand_id, Guid mission_id)
		{
			var request = new RestRequestEx(Method.POST);
			// Each {name} placeholder here must match an AddUrlSegment name exactly, or it is not
			// filled in.
			request.Resource = "globalmissionoutcomestatistics/v2/{brand_id}/queue/global_screenout/{mission_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
		}
		/// <summary>
		/// Hands the SDK instance to the base class, which supplies the Sdk used by every method
		/// here.
		/// </summary>
		public GlobalMissionOutcomeStatisticEndpoint(NorrotecSDK api) : base(api) { }
		
		/// <summary>
		/// Retrieves the specified GlobalMissionOutcomeStatistic.
		/// </summary>
		/// <param name="brand_id">The GlobalMissionOutcomeStatistic's Brand id</param>
		/// <param name="global_mission_outcome_statistic_id">The GlobalMissionOutcomeStatistic's primary key</param>
		public Task<ItemResult<GlobalMissionOutcomeStatisticInfo>> GetGlobalMissionOutcomeStatisticAsync(Guid brand_id, Guid global_mission_outcome_statistic_id)
		{
			var request = new RestRequestEx(Method.GET);
			// Update and delete use this same template; only the HTTP method tells the three calls
			// apart.
			request.Resource = "globalmissionoutcomestatistics/v2/{brand_id}/{global_mission_outcome_statistic_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("global_mission_outcome_statistic_id", global_mission_outcome_statistic_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<GlobalMissionOutcomeStatisticInfo>>(request);
		}


		/// <summary>
		/// Creates GlobalMissionOutcomeStatistic
		/// </summary>
		/// <param name="brand_id">The globalmissionoutcomestatistic's brand id.</param>
		/// <param name="globalmissionoutcomestatistic">The globalmissionoutcomestatistic payload.</param>
		public Task<ItemResult<GlobalMissionOutcomeStatisticInfo>> CreateGlobalMissionOutcomeStatisticAsync(Guid brand_id, GlobalMissionOutcomeStatisticInfo globalmissionoutcomestatistic)
		{
			var request = new RestRequestEx(Method.POST);
			// No statistic id goes in the path; the record to create is sent entirely in the JSON
			// body.
			request.Resource = "globalmissionoutcomestatistics/v2/{brand_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddJsonBody(globalmissionoutcomestatistic);
			return Sdk.ExecuteAsync<ItemResult<GlobalMissionOutcomeStatisticInfo>>(request);
		}


		/// <summary>
		/// Updates GlobalMissionOutcomeStatistic
		/// </summary>
		/// <param name="brand_id">The globalmissionoutcomestatistic's brand id.</param>
		/// <param name="global_mission_outcome_statistic_id">The primary key for global_mission_outcome_statistic_id.</param>
		/// <param name="globalmissionoutcomestatistic">The globalmissionoutcomestatistic payload.</param>
		public Task<ItemResult<GlobalMissionOutcomeStatisticInfo>> UpdateGlobalMissionOutcomeStatisticAsync(Guid brand_id, Guid global_mission_outcome_statistic_id, GlobalMissionOutcomeStatisticInfo globalmissionoutcomestatistic)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "globalmissionoutcomestatistics/v2/{brand_id}/{global_mission_outcome_statistic_id}";
			// Segments are added in the reverse order of the template, which is harmless because
			// placeholders are replaced by name, not position.
			request.AddUrlSegment("global_mission_outcome_statistic_id", global_mission_outcome_statistic_id.ToString());
			request.AddUrlSegment("brand_id", brand_id.ToString());
			// The payload object is serialized to JSON as the request body.
			request.AddJsonBody(globalmissionoutcomestatistic);
			return Sdk.ExecuteAsync<ItemResult<GlobalMissionOutcomeStatisticInfo>>(request);
		}


		/// <summary>
		/// Deletes a GlobalMissionOutcomeStatistic
		/// </summary>
		/// <param name="brand_id">The GlobalMissionOutcomeStatistic's brand id.</param>
		/// <param name="global_mission_outcome_statistic_id">The primary key for item.</param>
		public Task<ActionResult> DeleteGlobalMissionOutcomeStatisticAsync(Guid brand_id, Guid global_mission_outcome_statistic_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "globalmissionoutcomestatistics/v2/{brand_id}/{global_mission_outcome_statistic_id}";
			request.AddUrlSegment("global_mission_outcome_statistic_id", global_mission_outcome_statistic_id.ToString());
			request.AddUrlSegment("brand_id", brand_id.ToString());
			// Delete returns a plain ActionResult with no item, unlike get, create and update.
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
