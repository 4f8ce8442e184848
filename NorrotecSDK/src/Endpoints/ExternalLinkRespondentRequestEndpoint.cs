/*
 * Builds requests against the v2 externallinkrespondentrequests routes, where every call is scoped
 * by a brand id placed in the path ahead of any other segment. Only fetching one record and
 * creating one are offered, and both return ItemResult<ExternalLinkRespondentRequestInfo> from the
 * task that Sdk.ExecuteAsync produces.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
	public class ExternalLinkRespondentRequestEndpoint : EndpointBase
	{
		public ExternalLinkRespondentRequestEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// Returns a [ExternalLinkRespondentRequest](#externallinkrespondentrequest)
		/// </summary>
		public Task<ItemResult<ExternalLinkRespondentRequestInfo>> GetExternalLinkRespondentRequestAsync(Guid brand_id, Guid external_link_respondent_request_id)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "externallinkrespondentrequests/v2/{brand_id}/{external_link_respondent_request_id}";
			apiRequest.AddUrlSegment("brand_id", brand_id.ToString());
			// Both placeholders must be filled for the template to form a full path, brand first
			// and request id second.
			apiRequest.AddUrlSegment("external_link_respondent_request_id", external_link_respondent_request_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<ExternalLinkRespondentRequestInfo>>(apiRequest);
		}

		/// <summary>
		/// Creates a [ExternalLinkRespondentRequest](#externallinkrespondentrequest). Returns the created object.
		/// </summary>
		public Task<ItemResult<ExternalLinkRespondentRequestInfo>> CreateExternalLinkRespondentRequestAsync(Guid brand_id, ExternalLinkRespondentRequestInfo externallinkrespondentrequest)
		{
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "externallinkrespondentrequests/v2/{brand_id}";
			apiRequest.AddUrlSegment("brand_id", brand_id.ToString());
			// The brand travels in the path and the request object in the JSON body; this code
			// does not tie the two together.
			apiRequest.AddJsonBody(externallinkrespondentrequest);

			return Sdk.ExecuteAsync<ItemResult<ExternalLinkRespondentRequestInfo>>(apiRequest);
		}
	}
}
