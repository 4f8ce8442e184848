/*
 * Wraps the legal-document REST resource in thin request builders. Each method picks a verb and a
 * path under "legals", adds ids as path segments, list options as query values or the entity as a
 * JSON body, and returns the Sdk.ExecuteAsync task unawaited. No state is kept between calls.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class LegalEndpoint : EndpointBase
    {
        public LegalEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<LegalInfo>> GetLegalAsync(Guid legal_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "legals/{legal_id}";

            req.AddUrlSegment("legal_id", legal_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<LegalInfo>>(req);
        }

        /// <summary>
        /// All five options are always sent, including empty keyword and order_by strings. The same
        /// skip/take/order_by/descending set appears on the other list methods.
        /// </summary>
        public Task<ListResult<LegalInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "legals";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<LegalInfo>>(req);
        }

        public Task<ItemResult<LegalInfo>> CreateLegalAsync(LegalInfo legal)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "legals";

            req.AddJsonBody(legal);

            return Sdk.ExecuteAsync<ItemResult<LegalInfo>>(req);
        }

        public Task<ItemResult<LegalInfo>> UpdateLegalAsync(Guid legal_id, LegalInfo legal)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "legals/{legal_id}";

            req.AddUrlSegment("legal_id", legal_id.ToString());
            req.AddJsonBody(legal);

            return Sdk.ExecuteAsync<ItemResult<LegalInfo>>(req);
        }

        /// <summary>
        /// Both the id and the priority are path segments, and the request has no body. For
        /// example, priority 3 produces "legals/{id}/update_priority/3", and a negative value would
        /// put its minus sign into the path.
        /// </summary>
        public Task<ActionResult> UpdateLegalPriorityAsync(Guid legal_id, int priority)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "legals/{legal_id}/update_priority/{priority}";

            req.AddUrlSegment("legal_id", legal_id.ToString());
            req.AddUrlSegment("priority", priority.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }

        /// <summary>
        /// Deletion returns only an ActionResult, not the removed record.
        /// </summary>
        public Task<ActionResult> DeleteLegalAsync(Guid legal_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "legals/{legal_id}";

            req.AddUrlSegment("legal_id", legal_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
