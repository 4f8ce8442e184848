using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// PartnerUser 
    /// </summary>
    public class PartnerUserEndpoint : EndpointBase
    { 
        /// <summary>
        /// Partner users use "v2" paths keyed by brand, so every call needs the brand id.
        /// </summary>
        public PartnerUserEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Gets an existing partner user
        /// </summary>
        /// <param name="brand_id">The brand id</param>
        /// <param name="partner_user_id">The partner user id</param>
        public Task<ItemResult<PartnerUserInfo>> GetPartnerUserAsync(System.Guid brand_id, System.Guid partner_user_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "partnerusers/v2/{brand_id}/{partner_user_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // Both the brand and user ids are needed to reach a single partner user.
            request.AddUrlSegment("partner_user_id", partner_user_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<PartnerUserInfo>>(request);
        }

        /// <summary>
        /// Creates a new partner user
        /// </summary>
        /// <param name="brand_id">The brand id</param>
        /// <param name="partneruser">The partneruser object</param>
        public Task<ItemResult<PartnerUserInfo>> CreatePartnerUserAsync(System.Guid brand_id, PartnerUserInfo partneruser)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "partnerusers/v2/{brand_id}";
            // Creation is scoped to the brand in the path; the new user's id is not part of the
            // request path.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            
            request.AddJsonBody(partneruser);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerUserInfo>>(request);
        }

        /// <summary>
        /// Updates a new partner user
        /// </summary>
        /// <param name="brand_id">The brand id</param>
        /// <param name="partner_user_id">Partner user id</param>
        /// <param name="partneruser">The partneruser object</param>
        public Task<ItemResult<PartnerUserInfo>> UpdatePartnerUserAsync(System.Guid brand_id, System.Guid partner_user_id, PartnerUserInfo partneruser)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "partnerusers/v2/{brand_id}/{partner_user_id}";
            // Segments are filled by name, so this order differs from the template without effect.
            request.AddUrlSegment("partner_user_id", partner_user_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            
            request.AddJsonBody(partneruser);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerUserInfo>>(request);
        }

        /// <summary>
        /// Deletes a partner user
        /// </summary>
        /// <param name="brand_id">The brand id</param>
        /// <param name="partner_user_id">The partner user id</param>
        public Task<ActionResult> DeletePartnerUserAsync(System.Guid brand_id, System.Guid partner_user_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "partnerusers/v2/{brand_id}/{partner_user_id}";
            // Deleting needs the same brand and user pair as reading.
            request.AddUrlSegment("partner_user_id", partner_user_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
