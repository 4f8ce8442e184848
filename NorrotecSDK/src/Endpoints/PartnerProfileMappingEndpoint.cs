/*
 * Provides async REST access to partner profile mapping records: fetch one, list by partner,
 * create, update and delete. Each method builds an independent RestRequestEx, replaces the braced
 * placeholder in its resource with the id's hyphenated text, and returns the task from
 * Sdk.ExecuteAsync without awaiting it. Nothing is cached or shared between calls.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class PartnerProfileMappingEndpoint : EndpointBase
    {
        public PartnerProfileMappingEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// The placeholder name is long and must match the AddUrlSegment key character for
        /// character. A mismatch in either place leaves the route wrong.
        /// </summary>
        public Task<ItemResult<PartnerProfileMappingInfo>> GetPartnerProfileMappingAsync(Guid partner_profile_mapping_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "partnerprofilemappings/{partner_profile_mapping_id}";
            request.AddUrlSegment("partner_profile_mapping_id", partner_profile_mapping_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PartnerProfileMappingInfo>>(request);
        }
        /// <summary>
        /// Lists the mappings for one partner. skip, take, order_by and descending are added as
        /// named parameters exactly as passed, with defaults of 0, 10, an empty string and false.
        /// </summary>
        public Task<ListResult<PartnerProfileMappingInfo>> GetPartnerProfileMappingByPartnerAsync(Guid partner_id,int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "partnerprofilemappings/by_partner/{partner_id}";
            request.AddUrlSegment("partner_id", partner_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PartnerProfileMappingInfo>>(request);
        }
        /// <summary>
        /// A POST to the bare collection path, with the whole object serialised as the JSON body.
        /// </summary>
        public Task<ItemResult<PartnerProfileMappingInfo>> CreatePartnerProfileMappingAsync(PartnerProfileMappingInfo partnerprofilemapping)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "partnerprofilemappings";
            request.AddJsonBody(partnerprofilemapping);
            return Sdk.ExecuteAsync<ItemResult<PartnerProfileMappingInfo>>(request);
        }
        /// <summary>
        /// This is a PUT whose path id picks the target record while the body supplies the new
        /// values. The two are not cross-checked here.
        /// </summary>
        public Task<ItemResult<PartnerProfileMappingInfo>> UpdatePartnerProfileMappingAsync(Guid partner_profile_mapping_id,PartnerProfileMappingInfo partnerprofilemapping)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "partnerprofilemappings/{partner_profile_mapping_id}";
            request.AddUrlSegment("partner_profile_mapping_id", partner_profile_mapping_id.ToString());
            request.AddJsonBody(partnerprofilemapping);
            return Sdk.ExecuteAsync<ItemResult<PartnerProfileMappingInfo>>(request);
        }
        /// <summary>
        /// Only the path id is sent. The outcome is read as an ActionResult.
        /// </summary>
        public Task<ActionResult> DeletePartnerProfileMappingAsync(Guid partner_profile_mapping_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "partnerprofilemappings/{partner_profile_mapping_id}";
            request.AddUrlSegment("partner_profile_mapping_id", partner_profile_mapping_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
