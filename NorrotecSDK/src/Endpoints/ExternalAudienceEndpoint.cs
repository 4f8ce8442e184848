using RestSharp;
using Norrotec.SDK.Utility.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Class to expose ExternalAudienceEndpoint specific API calls
    /// </summary>
	public class ExternalAudienceEndpoint: EndpointBase
	{
		/// <summary>
		/// API call GetExternalAudience
		/// </summary>
		/// <param name="external_audience_id">The ID of this external_audience</param>
		public Task<ItemResult<ExternalAudienceInfo>> GetExternalAudienceAsync(Guid external_audience_id)
		{
			// External audiences are top-level resources; their users are nested beneath them by
			// audience id.
			var request=new RestRequestEx() {Resource="externalaudiences/{external_audience_id}"};
			request.AddUrlSegment("external_audience_id", external_audience_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ExternalAudienceInfo>>(request);
		}

		/// <summary>
		/// API call Find
		/// </summary>
		/// <param name="skip">The generic skip take modifiers for segmenting your query</param>
		/// <param name="take">The generic skip take modifiers for segmenting your query</param>
		/// <param name="keyword">The generic free text keyword mixin</param>
		/// <param name="order_by">The generic ordering</param>
		/// <param name="descending">The generic ordering</param>
		public Task<ListResult<ExternalAudienceInfo>> Find(Int32 skip=0,Int32 take=10,String keyword="", String order_by= "", Boolean descending= false)
		{
			var request=new RestRequestEx() {Resource="externalaudiences"};
			// Same paging defaults as the other lists: skip 0, take 10.
			request.AddParameter("skip", skip); request.AddParameter("take", take); request.AddParameter("order_by", order_by); request.AddParameter("descending", descending); request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<ExternalAudienceInfo>>(request);
		}

		/// <summary>
		/// API call CreateExternalAudience
		/// </summary>
		/// <param name="externalaudience"></param>
		public Task<ItemResult<ExternalAudienceInfo>> CreateExternalAudienceAsync(ExternalAudienceInfo externalaudience)
		{
			// Create returns the audience with its server-assigned values.
			var request=new RestRequestEx() {Resource="externalaudiences",Method=RestSharp.Method.POST};
			request.AddJsonBody(externalaudience);
			return Sdk.ExecuteAsync<ItemResult<ExternalAudienceInfo>>(request);
		}

		/// <summary>
		/// API call UpdateExternalAudience
		/// </summary>
		/// <param name="external_audience_id">The ID of this external_audience</param>
		/// <param name="externalaudience"></param>
		public Task<ItemResult<ExternalAudienceInfo>> UpdateExternalAudienceAsync(Guid external_audience_id, ExternalAudienceInfo externalaudience)
		{
			// The path id picks which audience is replaced by the body.
			var request=new RestRequestEx() {Resource="externalaudiences/{external_audience_id}",Method=RestSharp.Method.PUT};
			request.AddUrlSegment("external_audience_id", external_audience_id.ToString()); request.AddJsonBody(externalaudience);
			return Sdk.ExecuteAsync<ItemResult<ExternalAudienceInfo>>(request);
		}

		/// <summary>
		/// API call DeleteExternalAudience
		/// </summary>
		/// <param name="external_audience_id">The ID of this external_audience</param>
		public Task<ActionResult> DeleteExternalAudienceAsync(Guid external_audience_id)
		{
			// Deleting an audience is a single DELETE by id, with only an ActionResult in reply.
			var request=new RestRequestEx() {Resource="externalaudiences/{external_audience_id}",Method=RestSharp.Method.DELETE};
			request.AddUrlSegment("external_audience_id", external_audience_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// API call UpsertExternalUser
		/// </summary>
		/// <param name="external_audience_id">The ID of this external_audience</param>
		/// <param name="input"></param>
		public Task<ItemResult<User>> UpsertExternalUserAsync(Guid external_audience_id, ExternalUserInput input)
		{
			// Upsert posts to users/upsert under the audience, so one call creates the user or
			// updates it, and the User comes back either way.
			var request=new RestRequestEx() {Resource="externalaudiences/{external_audience_id}/users/upsert",Method=RestSharp.Method.POST};
			request.AddUrlSegment("external_audience_id", external_audience_id.ToString()); request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<User>>(request);
		}

		/// <summary>
		/// API call RetrieveExternalUser
		/// </summary>
		/// <param name="external_audience_id">The ID of this external_audience</param>
		/// <param name="user_id">The unique ID of the user</param>
		public Task<ItemResult<User>> RetrieveExternalUserAsync(Guid external_audience_id, Guid user_id)
		{
			// Fetching a user needs both the audience id and the user id, because users are looked
			// up under their audience.
			var request=new RestRequestEx() {Resource="externalaudiences/{external_audience_id}/users/{user_id}"};
			// Both placeholders must be filled; any one left out stays as literal braces in the
			// path.
			request.AddUrlSegment("external_audience_id", external_audience_id.ToString()); request.AddUrlSegment("user_id", user_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<User>>(request);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalAudienceEndpoint"/> class
        /// </summary>
        /// <param name="api"></param>
        public ExternalAudienceEndpoint(NorrotecSDK api) : base (api)
		{
		}
	}
}
