/*
 * Wraps the legal opt-in REST resource. Single records are read, updated or deleted by opt-in id,
 * created from a JSON body, and listed either by user or by legal document. Each method fills one
 * request and returns the Sdk.ExecuteAsync task without awaiting it, so errors surface where the
 * caller awaits. The methods share no state.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class LegalOptInEndpoint : EndpointBase
    {
        public LegalOptInEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<LegalOptInInfo>> GetLegalOptInAsync(Guid legal_opt_in)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "legaloptins/{legal_opt_in}";

            // The parameter name here is the opt-in id itself, and its ToString form replaces
            // {legal_opt_in} in the path.
            req.AddUrlSegment("legal_opt_in", legal_opt_in.ToString());

            return Sdk.ExecuteAsync<ItemResult<LegalOptInInfo>>(req);
        }

        /// <summary>
        /// The user id narrows the list through the path, while paging and sorting travel as query
        /// values. With defaults, the query is skip 0, take 10, an empty order_by and descending
        /// false.
        /// </summary>
        public Task<ListResult<LegalOptInInfo>> GetLegalOptInByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "legaloptins/by_user/{user_id}";

            req.AddUrlSegment("user_id", user_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<LegalOptInInfo>>(req);
        }

        /// <summary>
        /// This mirrors the by-user listing except that the legal document id fills the path
        /// segment. Unlike Find-style methods, it takes no keyword.
        /// </summary>
        public Task<ListResult<LegalOptInInfo>> GetLegalOptInByLegalAsync(Guid legal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "legaloptins/by_legal/{legal_id}";

            req.AddUrlSegment("legal_id", legal_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<LegalOptInInfo>>(req);
        }

        public Task<ItemResult<LegalOptInInfo>> CreateLegalOptInAsync(LegalOptInInfo legaloptin)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "legaloptins";

            req.AddJsonBody(legaloptin);

            return Sdk.ExecuteAsync<ItemResult<LegalOptInInfo>>(req);
        }

        /// <summary>
        /// The path id comes from legal_opt_in, and the body is sent as supplied. Nothing here
        /// makes the two agree.
        /// </summary>
        public Task<ItemResult<LegalOptInInfo>> UpdateLegalOptInAsync(Guid legal_opt_in, LegalOptInInfo legaloptin)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "legaloptins/{legal_opt_in}";

            req.AddUrlSegment("legal_opt_in", legal_opt_in.ToString());
            req.AddJsonBody(legaloptin);

            return Sdk.ExecuteAsync<ItemResult<LegalOptInInfo>>(req);
        }

        public Task<ActionResult> DeleteLegalOptInAsync(Guid legal_opt_in)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "legaloptins/{legal_opt_in}";

            req.AddUrlSegment("legal_opt_in", legal_opt_in.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
