/*
 * Wraps the legal opt-out REST resource with the same shape as the opt-in wrapper, but under
 * "legaloptouts". Records are fetched, updated and deleted by opt-out id, created from a JSON
 * body, and listed per user or per legal document with paging and sort options. Every method
 * returns the unawaited Sdk.ExecuteAsync task, and no state is kept between calls.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class LegalOptOutEndpoint : EndpointBase
    {
        public LegalOptOutEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<LegalOptOutInfo>> GetLegalOptOutAsync(Guid legal_opt_out)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "legaloptouts/{legal_opt_out}";

            // The opt-out id's hyphenated string form replaces the {legal_opt_out} placeholder.
            req.AddUrlSegment("legal_opt_out", legal_opt_out.ToString());

            return Sdk.ExecuteAsync<ItemResult<LegalOptOutInfo>>(req);
        }

        /// <summary>
        /// Filtering is by user id in the path, and paging and sorting go in the query. All four
        /// query values are sent even when left at their defaults.
        /// </summary>
        public Task<ListResult<LegalOptOutInfo>> GetLegalOptOutByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "legaloptouts/by_user/{user_id}";

            req.AddUrlSegment("user_id", user_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<LegalOptOutInfo>>(req);
        }

        /// <summary>
        /// The legal document id selects the list through the path segment. There is no keyword
        /// parameter here, only paging and ordering.
        /// </summary>
        public Task<ListResult<LegalOptOutInfo>> GetLegalOptOutByLegalAsync(Guid legal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "legaloptouts/by_legal/{legal_id}";

            req.AddUrlSegment("legal_id", legal_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<LegalOptOutInfo>>(req);
        }

        public Task<ItemResult<LegalOptOutInfo>> CreateLegalOptOutAsync(LegalOptOutInfo legaloptout)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "legaloptouts";

            req.AddJsonBody(legaloptout);

            return Sdk.ExecuteAsync<ItemResult<LegalOptOutInfo>>(req);
        }

        /// <summary>
        /// The record is addressed by the legal_opt_out argument, and the LegalOptOutInfo body is
        /// serialized as given.
        /// </summary>
        public Task<ItemResult<LegalOptOutInfo>> UpdateLegalOptOutAsync(Guid legal_opt_out, LegalOptOutInfo legaloptout)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "legaloptouts/{legal_opt_out}";

            req.AddUrlSegment("legal_opt_out", legal_opt_out.ToString());
            req.AddJsonBody(legaloptout);

            return Sdk.ExecuteAsync<ItemResult<LegalOptOutInfo>>(req);
        }

        public Task<ActionResult> DeleteLegalOptOutAsync(Guid legal_opt_out)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "legaloptouts/{legal_opt_out}";

            req.AddUrlSegment("legal_opt_out", legal_opt_out.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
