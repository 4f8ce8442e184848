using Norrotec.SDK.Models;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class CintRespondentRequestEndpoint : EndpointBase
    {
        public CintRespondentRequestEndpoint(NorrotecSDK api) : base(api)
		{
        }

        /// <summary>
        /// Returns cint request needed by the specified identifier.
        /// </summary>
        /// <param name="cint_respondent_request_id">The unique identifier of the cint request needed to retrieve.</param>
        public Task<ItemResult<CintRespondentRequestInfo>> GetCintRespondentRequestAsync(Guid cint_respondent_request_id)
        {
			// The id fills the {cint_respondent_request_id} placeholder, so the segment name and
			// the placeholder must match exactly.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "cintrespondentrequests/{cint_respondent_request_id}";
							request.AddUrlSegment("cint_respondent_request_id", cint_respondent_request_id.ToString());
				

			// The task is returned unawaited, and the caller awaits it to see the result.
			return Sdk.ExecuteAsync<ItemResult<CintRespondentRequestInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of cint needed by the specifed external audience.
        /// </summary>
        /// <param name="external_audience_id">The unique identifier of the external audience.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<CintRespondentRequestInfo>> GetCintRespondentRequestByExternalAudienceAsync(
            Guid external_audience_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// This filters by external audience id in the path. skip, take, order_by and
			// descending go in the query string.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "cintrespondentrequests/by_externalaudience/{external_audience_id}";
						request.AddUrlSegment("external_audience_id", external_audience_id.ToString());
				// Paging is by offset, so skip 30 with take 10 returns the fourth block of ten
				// items.
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// An empty order_by is still sent, and the client imposes no ordering itself.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<CintRespondentRequestInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of cint needed by the specified brand.
        /// </summary>
        /// <param name="brand_id">The unique identifier of the brand.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<CintRespondentRequestInfo>> GetCintRespondentRequestByBrandAsync(
            Guid brand_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// This has the same shape, keyed by brand. skip and take are sent as given, with no
			// range check here.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "cintrespondentrequests/by_brand/{brand_id}";
						request.AddUrlSegment("brand_id", brand_id.ToString());
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<CintRespondentRequestInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of cint needed by the specifed user.
        /// </summary>
        /// <param name="user_id">The unique identifier of the user.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<CintRespondentRequestInfo>> GetCintRespondentRequestByUserAsync(
            Guid user_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// This has the same shape, keyed by user. The defaults ask for the first ten items.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "cintrespondentrequests/by_user/{user_id}";
						request.AddUrlSegment("user_id", user_id.ToString());
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<CintRespondentRequestInfo>>(request);
        }

        
        /// <summary>
        /// Create a new cint request needed entry.
        /// </summary>
        /// <param name="cintrespondentrequest">A cint request needed object to be created</param>
        public Task<ItemResult<CintRespondentRequestInfo>> CreateCintRespondentRequestAsync(CintRespondentRequestInfo cintrespondentrequest)
        {
			// POST goes to the collection path with no id segment, and the object is serialized as
			// the JSON body.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "cintrespondentrequests";
       	    // The object is passed as is, and no field is filled in or validated before sending.
       	    request.AddJsonBody(cintrespondentrequest);
			return Sdk.ExecuteAsync<ItemResult<CintRespondentRequestInfo>>(request);
        }

        
        /// <summary>
        /// Updates the cint request needed by the specified identifier.
        /// </summary>
        /// <param name="cint_respondent_request_id">The unique identifier of the cint request needed to update.</param>
        /// <param name="cintrespondentrequest">The cint request needed object containing desired updated values.</param>
        public Task<ItemResult<CintRespondentRequestInfo>> UpdateCintRespondentRequestAsync(Guid cint_respondent_request_id, CintRespondentRequestInfo cintrespondentrequest)
        {
			// The id in the URL and the body are sent independently. This method does not check
			// that they match.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "cintrespondentrequests/{cint_respondent_request_id}";
							// Guid.ToString() yields the hyphenated 36-character form used in the
							// path.
							request.AddUrlSegment("cint_respondent_request_id", cint_respondent_request_id.ToString());
						request.AddJsonBody(cintrespondentrequest);

			return Sdk.ExecuteAsync<ItemResult<CintRespondentRequestInfo>>(request);
        }

        
        /// <summary>
        /// Deletes the cint request needed by the specified identifier.
        /// </summary>
        /// <param name="cint_respondent_request_id">The unique identifier of the cint request needed to delete.</param>
        public Task<ActionResult> DeleteCintRespondentRequestAsync(Guid cint_respondent_request_id)
        {
			// The result is an ActionResult, not an ItemResult of the request record.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "cintrespondentrequests/{cint_respondent_request_id}";
				 				request.AddUrlSegment("cint_respondent_request_id", cint_respondent_request_id.ToString());
						
			return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
