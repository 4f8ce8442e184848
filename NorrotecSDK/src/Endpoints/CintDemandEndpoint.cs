using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle cint demand calls.
	/// </summary>
	public class CintDemandEndpoint : EndpointBase
	{
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public CintDemandEndpoint(NorrotecSDK sdk) : base(sdk) { }

		/// <summary>
		/// Get quote from Cint (feasibility)
		/// </summary>
		/// <param name="brand_id">Brand id</param>
		/// <param name="mission_id">Mission id</param>
		/// <param name="config">CintDemandConfiguration</param>
		public Task<ItemResult<CintDemandFeasibility>> CintFeasibility(Guid brand_id, Guid mission_id, CintDemandConfiguration config)
		{
			// POST because the configuration travels as a JSON body; the call asks for a
			// feasibility quote rather than creating a record.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "cint-demand/v2/{brand_id}/feasibility/{mission_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("mission_id", mission_id.ToString());

			// The configuration is serialized as the body as given, with no checks made here.
			request.AddJsonBody(config);
			
			return Sdk.ExecuteAsync<ItemResult<CintDemandFeasibility>>(request);
		}
	}
}
