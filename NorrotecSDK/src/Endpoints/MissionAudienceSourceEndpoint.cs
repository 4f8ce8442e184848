using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle mission audience source calls.
	/// </summary>
	public class MissionAudienceSourceEndpoint : EndpointBase
	{
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public MissionAudienceSourceEndpoint(NorrotecSDK api) : base(api) { }
		
		/// <summary>
		/// Creates a obvetix MissionAudienceSource
		/// </summary>
		/// <param name="brand_id">The MissionAudienceSource's brand id.</param>
		/// <param name="input">The missionaudiencesource payload.</param>
		public Task<ItemResult<Models.MissionAudienceSourceInfo>> CreateObvetixMissionAudienceSourceAsync(Guid brand_id, Models.MissionAudienceSourceInfo input)
		{
			// The two create calls take the same payload type and differ only in the last path
			// segment, which selects the kind of source.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "missionaudiencesources/v2/{brand_id}/obvetix";
			request.AddUrlSegment("brand_id", brand_id.ToString());

			// The payload is serialized as given; no field of it is checked or set here.
			request.AddJsonBody(input);
			
			return Sdk.ExecuteAsync<ItemResult<Models.MissionAudienceSourceInfo>>(request);
		}
		
		/// <summary>
		/// Creates an external link MissionAudienceSource
		/// </summary>
		/// <param name="brand_id">The MissionAudienceSource's brand id.</param>
		/// <param name="input">The missionaudiencesource payload.</param>
		public Task<ItemResult<Models.MissionAudienceSourceInfo>> CreateExternalLinkMissionAudienceSourceAsync(Guid brand_id, Models.MissionAudienceSourceInfo input)
		{
			// Same payload type as the obvetix create; only the "external_link" segment differs.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "missionaudiencesources/v2/{brand_id}/external_link";
			request.AddUrlSegment("brand_id", brand_id.ToString());

			request.AddJsonBody(input);
			
			return Sdk.ExecuteAsync<ItemResult<Models.MissionAudienceSourceInfo>>(request);
		}

		/// <summary>
		/// Updates a list of MissionAudienceSource
		/// </summary>
		/// <param name="brand_id">The MissionAudienceSource's brand id.</param>
		/// <param name="input">The MissionAudienceSource payload.</param>
		/// <param name="mission_audience_id">The primary key for the MissionAudience.</param>
		public Task<ActionResult> UpdateMissionAudienceSourceItemsAsync(Guid brand_id, Guid mission_audience_id, Models.MissionAudienceSourceInfo[] input)
		{
			// Sends the whole array in one PUT to the "update_quotas" route, and gets back only an
			// ActionResult, not the updated items.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "missionaudiencesources/v2/{brand_id}/update_quotas/{mission_audience_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_audience_id", mission_audience_id.ToString());
			// The array is serialized as a JSON array body; an empty array is still sent as is.
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
