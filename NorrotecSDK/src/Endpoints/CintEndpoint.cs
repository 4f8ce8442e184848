using System;
using System.Globalization;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints
{
	public partial class CintEndpoint : EndpointBase
	{
		/// <summary>
		/// The constructor takes the SDK instance that every Cint call in this class runs through.
		/// </summary>
		public CintEndpoint(NorrotecSDK sdk) : base(sdk)
		{

		}

		/// <summary>
		/// Posts the estimate request and applies the resulting CPI to the given mission.
		/// </summary>
		public Task<ItemResult<CintCpi>> ApplyCPIForMission(System.Guid brand_id, System.Guid mission_id, CintCPIEstimateRequest cintCPIQuoteRequest)
		{
			var request = new RestRequestEx(Method.POST);
			// The brand id scopes the call and the mission id picks the survey the price applies
			// to.
			request.Resource = "cint-global/v2/{brand_id}/cpiestimate/{mission_id}/apply";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());
			
			request.AddJsonBody(cintCPIQuoteRequest);
			
			return Sdk.ExecuteAsync<ItemResult<CintCpi>>(request);
		}

		/// <summary>
		/// Estimates only, with no mission in the path, so nothing is attached to a survey.
		/// </summary>
		public Task<ItemResult<CintCpi>> GetCpiEstimateForBrand(System.Guid brand_id, CintCPIEstimateRequest cintCPIQuoteRequest)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "cint-global/v2/{brand_id}/cpiestimate";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			
			request.AddJsonBody(cintCPIQuoteRequest);
			
			return Sdk.ExecuteAsync<ItemResult<CintCpi>>(request);
		}

		/// <summary>
		/// Get Feasibility from Cint
		/// </summary>
		/// <remarks>
		///RestID: d47dd778-ad5e-4cfd-aba3-d155ef816691
		/// Slug: cint-global.v2.feasibilityestimate.post
		/// </remarks>
		/// <param name="brand_id" type="System.Guid">Unique identifier of the brand</param>
		/// <param name="config" type="CintMissionConfiguration"></param>
		/// <returns>ItemResult<CintFeasibility></returns>
		public Task<ItemResult<CintFeasibility>> CintFeasibility(System.Guid brand_id, CintMissionConfiguration config)
		{
			// Sends the mission configuration as the body and returns a feasibility estimate under
			// the brand.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "cint-global/v2/{brand_id}/feasibilityestimate";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddJsonBody(config);
			return Sdk.ExecuteAsync<ItemResult<CintFeasibility>>(request);
		}

		/// <summary>
		/// Pause a Cint Mission in Cint. This operation will pause the survey if the following conditions are met:
		///The Cint survey exists under the Supplier and Brand account, and is in a runnable "State". (See "Changing Publication Status" for more info)
		/// The survey <b>does not</b> have a pending price update: a price update that has not yet been awarded to a partner
		/// This endpoint will apply to all Cint survey types, including Quotas, Shares, and Shared Permutation surveys.To pause individually targeted respondents, please see Respondent Suppression (Blocked Respondents).
		/// 
		/// A survey may be paused via the API while the survey is running. If the survey is paused via API, then it CANNOT be restarted via the UI. The survey may be resumed via our API. If the survey is paused via our UI, then it CANNOT be restarted via the API.
		/// Future releases will have more robust functionality.
		/// </summary>
		/// <param name="brand_id"></param>
		/// <param name="mission_id"></param>
		/// <returns></returns>
		public Task<ItemResult<Mission>> PauseCintMission(System.Guid brand_id, System.Guid mission_id)
		{
			// Uses a plain RestRequest, unlike the estimate calls, and sends no body; the server
			// checks the state conditions listed above.
			var request = new RestRequest(Method.POST);
			request.Resource = "cint-global/v2/{brand_id}/survey/{mission_id}/pause";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Mission>> (request);
		}

		/// <summary>
		/// Resume a Cint Survey in Cint. This operation will resume the survey if the following conditions are met:
		/// The Cint survey must exist under the Supplier and Brand account, and must be in a runnable state. (See "Changing Publication Status" for more info)
		/// The survey must contain available feasibility.
		/// The survey must not have a pending price update  - a price update that has not yet been awarded to a partner
		/// The survey must be paused (PAUSED or PAUSED_QUOTA_FULL)
		/// This endpoint will apply to all Cint survey types, including Quotas, Shares, and Shared Permutation surveys.
		/// 
		/// Future releases will have more robust functionality.
		/// </summary>
		/// <param name="brand_id"></param>
		/// <param name="mission_id"></param>
		/// <returns></returns>
		public Task<ItemResult<Mission>> ResumeCintMission(System.Guid brand_id, System.Guid mission_id)
		{
			// Resume sends no body; per the notes above it needs a paused survey with available
			// feasibility.
			var request = new RestRequest(Method.POST);
			request.Resource = "cint-global/v2/{brand_id}/survey/{mission_id}/resume";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Mission>>(request);
		}

		/// <summary>
		/// Reprice a Cint Survey in Cint. This operation will reprice the survey as follows:
		/// The survey must exist under the Supplier and Brand account and must not have advanced beyond the reprice end date.
		/// There must not be at least a 60 minute "grace period" between the reprice date and the current systems time
		/// The Price per complete (CPI) is updated via our API
		/// Future releases will have more robust functionality.
		/// </summary>
		/// <param name="brand_id"></param>
		/// <param name="mission_id"></param>
		/// <returns></returns>
		public Task<ItemResult<Mission>> RepriceCintMission(System.Guid brand_id, System.Guid mission_id)
		{
			// Reprice sends no body, so the new CPI is not taken from this client call.
			var request = new RestRequest(Method.POST);
			request.Resource = "cint-global/v2/{brand_id}/survey/{mission_id}/reprice";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Mission>>(request);
		}

		public Task<ItemResult<Mission>> UpdateCintQuotasRequest(System.Guid brand_id, System.Guid mission_id, UpdateCintQuotasInput input)
		{
			// Posts the quota changes as the JSON body for the mission.
			var request = new RestRequest(Method.POST);
			request.Resource = "cint-global/v2/{brand_id}/survey/{mission_id}/update_quotas";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<Mission>>(request);
		}

		public Task<ItemResult<CintRespondentResponse>> EnsureRespondent(System.Guid brand_id, System.Guid mission_id, string respondent_id, DateTime? gdpr_accepted_utc)
		{
			// Registers the respondent on the survey, or ensures they exist.
			var request = new RestRequest(Method.POST);
			request.Resource = "cint-global/v2/{brand_id}/survey/{mission_id}/respondent/{respondent_id}/ensure";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());
			// The respondent id is a free string put directly into the path segment.
			request.AddUrlSegment("respondent_id", respondent_id);
			// A null consent time is passed to RestSharp unchanged; a set value is sent as a query
			// parameter.
			request.AddParameter("gdpr_accepted_utc", gdpr_accepted_utc?.ToString(CultureInfo.InvariantCulture));

			return Sdk.ExecuteAsync<ItemResult<CintRespondentResponse>>(request);
		}
	}
}
