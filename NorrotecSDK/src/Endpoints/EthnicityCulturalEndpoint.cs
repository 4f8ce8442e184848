using Norrotec.SDK.Utility.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Class to expose EthnicityCulturalEndpoint specific API calls
    /// </summary>
	public class EthnicityCulturalEndpoint: EndpointBase
	{
		/// <summary>
		/// Api call GetEthnicityCultural
		/// </summary>
		/// <param name="ethnicity_cultural_id">The ID of this ethnicity_cultural</param>
		public Task<ItemResult<EthnicityCulturalInfo>> GetEthnicityCulturalAsync(Guid ethnicity_cultural_id)
		{
			// This file's summaries say "Api call" while the others say "API call"; the route
			// style is the same.
			var request=new RestRequestEx() {Resource="ethnicityculturals/{ethnicity_cultural_id}"};
			request.AddUrlSegment("ethnicity_cultural_id", ethnicity_cultural_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<EthnicityCulturalInfo>>(request);
		}

		/// <summary>
		/// Api call Find
		/// </summary>
		/// <param name="skip">The generic skip take modifiers for segmenting your query</param>
		/// <param name="take">The generic skip take modifiers for segmenting your query</param>
		/// <param name="keyword">The generic free text keyword mixin</param>
		/// <param name="order_by">The generic ordering</param>
		/// <param name="descending">The generic ordering</param>
		public Task<ListResult<EthnicityCulturalInfo>> Find(Int32 skip=0,Int32 take=10,String keyword="", String order_by= "", Boolean descending= false)
		{
			var request=new RestRequestEx() {Resource="ethnicityculturals"};
			// Parameter order here does not matter; RestSharp sends them as named query values.
			request.AddParameter("skip", skip); request.AddParameter("take", take); request.AddParameter("order_by", order_by); request.AddParameter("descending", descending); request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<EthnicityCulturalInfo>>(request);
		}

		/// <summary>
		/// Api call CreateEthnicityCultural
		/// </summary>
		/// <param name="ethnicitycultural"></param>
		public Task<ItemResult<EthnicityCulturalInfo>> CreateEthnicityCulturalAsync(EthnicityCulturalInfo ethnicitycultural)
		{
			// Create posts the whole EthnicityCulturalInfo to the collection root,
			// ethnicityculturals.
			var request=new RestRequestEx() {Resource="ethnicityculturals",Method=RestSharp.Method.POST};
			request.AddJsonBody(ethnicitycultural);
			return Sdk.ExecuteAsync<ItemResult<EthnicityCulturalInfo>>(request);
		}

		/// <summary>
		/// Api call UpdateEthnicityCultural
		/// </summary>
		/// <param name="ethnicity_cultural_id">The ID of this ethnicity_cultural</param>
		/// <param name="ethnicitycultural"></param>
		public Task<ItemResult<EthnicityCulturalInfo>> UpdateEthnicityCulturalAsync(Guid ethnicity_cultural_id, EthnicityCulturalInfo ethnicitycultural)
		{
			// The id in the path must name an existing record for the update to apply.
			var request=new RestRequestEx() {Resource="ethnicityculturals/{ethnicity_cultural_id}",Method=RestSharp.Method.PUT};
			request.AddUrlSegment("ethnicity_cultural_id", ethnicity_cultural_id.ToString()); request.AddJsonBody(ethnicitycultural);
			return Sdk.ExecuteAsync<ItemResult<EthnicityCulturalInfo>>(request);
		}

		/// <summary>
		/// Api call UpdateEthnicityCulturalPriority
		/// </summary>
		/// <param name="ethnicity_cultural_id">The ID of this ethnicity_cultural</param>
		/// <param name="priority"></param>
		public Task<ActionResult> UpdateEthnicityCulturalPriorityAsync(Guid ethnicity_cultural_id, Int32 priority)
		{
			// Priority is an Int32 put into the path, so its text form, for example "12", becomes
			// part of the route.
			var request=new RestRequestEx() {Resource="ethnicityculturals/{ethnicity_cultural_id}/update_priority/{priority}",Method=RestSharp.Method.POST};
			request.AddUrlSegment("ethnicity_cultural_id", ethnicity_cultural_id.ToString()); request.AddUrlSegment("priority", priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// Api call DeleteEthnicityCultural
		/// </summary>
		/// <param name="ethnicity_cultural_id">The ID of this ethnicity_cultural</param>
		public Task<ActionResult> DeleteEthnicityCulturalAsync(Guid ethnicity_cultural_id)
		{
			// DELETE with no body; the reply is an ActionResult only.
			var request=new RestRequestEx() {Resource="ethnicityculturals/{ethnicity_cultural_id}",Method=RestSharp.Method.DELETE};
			request.AddUrlSegment("ethnicity_cultural_id", ethnicity_cultural_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="EthnicityCulturalEndpoint"/> class
        /// </summary>
        /// <param name="api"></param>
        public EthnicityCulturalEndpoint(NorrotecSDK api) : base (api)
		{
		}
	}
}
