using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle mission audience calls.
	/// </summary>
	public class MissionAudienceEndpoint : EndpointBase
	{
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public MissionAudienceEndpoint(NorrotecSDK sdk) : base(sdk) { }

		/// <summary>
		/// Get the mission audiences of a mission
		/// </summary>
		/// <param name="brand_id">Brand id</param>
		/// <param name="mission_id">Mission id</param>
		public Task<ListResult<MissionAudience>> GetByMissionAsync(Guid brand_id, Guid mission_id)
		{
			// Returns every audience of the mission in one list; this call sends no skip or take.
			var request = new RestRequestEx(Method.GET);
			// The "by_mission" segment comes before both ids, so this path does not collide with a
			// route keyed by an audience id.
			request.Resource = "missionaudiences/v2/by_mission/{brand_id}/{mission_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());
			
			return Sdk.ExecuteAsync<ListResult<MissionAudience>>(request);
		}
	}
}
