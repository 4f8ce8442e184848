using RestSharp;
using Norrotec.SDK.Utility.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Class to expose EthnicityEndpoint specific API calls
    /// </summary>
	public class EthnicityEndpoint: EndpointBase
	{
		/// <summary>
		/// API call GetEthnicity
		/// </summary>
		/// <param name="ethnicity_id">The ID of this ethnicity</param>
		public Task<ItemResult<EthnicityInfo>> GetEthnicityAsync(Guid ethnicity_id)
		{
			// Ethnicities use the plural "ethnicities" in the route, not "ethnicitys".
			var request=new RestRequestEx() {Resource="ethnicities/{ethnicity_id}"};
			request.AddUrlSegment("ethnicity_id", ethnicity_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<EthnicityInfo>>(request);
		}

		/// <summary>
		/// API call Find
		/// </summary>
		/// <param name="skip">The generic skip take modifiers for segmenting your query</param>
		/// <param name="take">The generic skip take modifiers for segmenting your query</param>
		/// <param name="keyword">The generic free text keyword mixin</param>
		/// <param name="order_by">The generic ordering</param>
		/// <param name="descending">The generic ordering</param>
		public Task<ListResult<EthnicityInfo>> Find(Int32 skip=0,Int32 take=10,String keyword="", String order_by= "", Boolean descending= false)
		{
			var request=new RestRequestEx() {Resource="ethnicities"};
			// Find sends empty strings for keyword and order_by by default, so the server sees
			// them present but empty.
			request.AddParameter("skip", skip); request.AddParameter("take", take); request.AddParameter("order_by", order_by); request.AddParameter("descending", descending); request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<EthnicityInfo>>(request);
		}

		/// <summary>
		/// API call CreateEthnicity
		/// </summary>
		/// <param name="ethnicity"></param>
		public Task<ItemResult<EthnicityInfo>> CreateEthnicityAsync(EthnicityInfo ethnicity)
		{
			// The created record comes back wrapped in an ItemResult.
			var request=new RestRequestEx() {Resource="ethnicities",Method=RestSharp.Method.POST};
			request.AddJsonBody(ethnicity);
			return Sdk.ExecuteAsync<ItemResult<EthnicityInfo>>(request);
		}

		/// <summary>
		/// API call UpdateEthnicity
		/// </summary>
		/// <param name="ethnicity_id">The ID of this ethnicity</param>
		/// <param name="ethnicity"></param>
		public Task<ItemResult<EthnicityInfo>> UpdateEthnicityAsync(Guid ethnicity_id, EthnicityInfo ethnicity)
		{
			// PUT with the id in the path and the full EthnicityInfo in the body.
			var request=new RestRequestEx() {Resource="ethnicities/{ethnicity_id}",Method=RestSharp.Method.PUT};
			request.AddUrlSegment("ethnicity_id", ethnicity_id.ToString()); request.AddJsonBody(ethnicity);
			return Sdk.ExecuteAsync<ItemResult<EthnicityInfo>>(request);
		}

		/// <summary>
		/// API call UpdateEthnicityPriority
		/// </summary>
		/// <param name="ethnicity_id">The ID of this ethnicity</param>
		/// <param name="priority"></param>
		public Task<ActionResult> UpdateEthnicityPriorityAsync(Guid ethnicity_id, Int32 priority)
		{
			// The priority route puts the number after update_priority; zero and negative numbers
			// are passed through unchecked.
			var request=new RestRequestEx() {Resource="ethnicities/{ethnicity_id}/update_priority/{priority}",Method=RestSharp.Method.POST};
			request.AddUrlSegment("ethnicity_id", ethnicity_id.ToString()); request.AddUrlSegment("priority", priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// API call DeleteEthnicity
		/// </summary>
		/// <param name="ethnicity_id">The ID of this ethnicity</param>
		public Task<ActionResult> DeleteEthnicityAsync(Guid ethnicity_id)
		{
			// Delete returns only an ActionResult and sends no body.
			var request=new RestRequestEx() {Resource="ethnicities/{ethnicity_id}",Method=RestSharp.Method.DELETE};
			request.AddUrlSegment("ethnicity_id", ethnicity_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="EthnicityEndpoint"/> class
        /// </summary>
        /// <param name="api"></param>
        public EthnicityEndpoint(NorrotecSDK api) : base (api)
		{
		}
	}
}
