/*
 * Gives async REST calls for partner user meta records. Records are fetched by id, or searched
 * through Find with optional brand, partner user and keyword filters plus paging, rather than
 * listed under one parent path. Each method builds its own RestRequestEx and returns the task from
 * Sdk.ExecuteAsync unawaited. No state is shared between calls.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class PartnerUserMetaEndpoint : EndpointBase
    {
        public PartnerUserMetaEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// The id fills the {partner_user_meta_id} placeholder as hyphenated Guid text.
        /// </summary>
        public Task<ItemResult<PartnerUserMetaInfo>> GetPartnerUserMetaAsync(Guid partner_user_meta_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "partnerusermetas/{partner_user_meta_id}";
            request.AddUrlSegment("partner_user_meta_id", partner_user_meta_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PartnerUserMetaInfo>>(request);
        }

        /// <summary>
        /// Find partner user meta list
        /// </summary>
        /// <param name="brand_id">Brand Id</param>
        public Task<ListResult<PartnerUserMetaInfo>> Find(Guid? brand_id = null, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? partner_user_id = null)
        {
            // Find has no path segment, and every filter goes as a named parameter. Its argument
            // order differs from the other list methods: keyword sits between take and order_by. A
            // positional call shaped like those methods would therefore bind an intended order_by
            // value to keyword.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "partnerusermetas";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Both nullable ids are handed to AddParameter unconditionally. The code does not
            // leave them out when they are null.
            request.AddParameter("partner_user_id", partner_user_id);
            request.AddParameter("brand_id", brand_id);
            return Sdk.ExecuteAsync<ListResult<PartnerUserMetaInfo>>(request);
        }

        /// <summary>
        /// A POST to the collection root with the object as the JSON body.
        /// </summary>
        public Task<ItemResult<PartnerUserMetaInfo>> CreatePartnerUserMetaAsync(PartnerUserMetaInfo partnerusermeta)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "partnerusermetas";
            request.AddJsonBody(partnerusermeta);
            return Sdk.ExecuteAsync<ItemResult<PartnerUserMetaInfo>>(request);
        }
        /// <summary>
        /// The path id selects the record, and the body carries its new values.
        /// </summary>
        public Task<ItemResult<PartnerUserMetaInfo>> UpdatePartnerUserMetaAsync(Guid partner_user_meta_id,PartnerUserMetaInfo partnerusermeta)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "partnerusermetas/{partner_user_meta_id}";
            request.AddUrlSegment("partner_user_meta_id", partner_user_meta_id.ToString());
            request.AddJsonBody(partnerusermeta);
            return Sdk.ExecuteAsync<ItemResult<PartnerUserMetaInfo>>(request);
        }
        /// <summary>
        /// The reply is an ActionResult rather than the removed record.
        /// </summary>
        public Task<ActionResult> DeletePartnerUserMetaAsync(Guid partner_user_meta_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "partnerusermetas/{partner_user_meta_id}";
            request.AddUrlSegment("partner_user_meta_id", partner_user_meta_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
