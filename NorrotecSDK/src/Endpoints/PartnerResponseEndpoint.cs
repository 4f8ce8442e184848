using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// PartnerResponse  entity
    /// </summary>
    public class PartnerResponseEndpoint : EndpointBase
    { 
        /// <summary>
        /// Partner responses live under a "v2" path that needs both the brand id and the response
        /// id.
        /// </summary>
        public PartnerResponseEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Get partner response data by id
        /// </summary>
        /// <param name="brand_id"><see cref="Guid"/> of brand data is associated with</param>
        /// <param name="partner_response_id">Id to get response of</param>
        /// <returns><see cref="ItemResult{T}"/> of <see cref="PartnerResponseInfo"/> containing reponse data</returns>
        public Task<ItemResult<PartnerResponseInfo>> GetPartnerResponseAsync(Guid brand_id, Guid partner_response_id)
        {
            var request = new RestRequestEx(Method.GET);
            // Both segments must be filled; a missing one leaves its placeholder in the path.
            request.Resource = "partnerresponses/v2/{brand_id}/{partner_response_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("partner_response_id", partner_response_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<PartnerResponseInfo>>(request);
        }

        /// <summary>
        /// Updates a partner response
        /// </summary>
        /// <param name="brand_id"><see cref="Guid"/> of brand that data is associated with</param>
        /// <param name="partner_response_id">Id of partner response data to update</param>
        /// <param name="partnerresponse">The <see cref="PartnerResponseInfo"/> object</param>
        /// <returns><see cref="ItemResult{T}"/> of <see cref="PartnerResponseInfo"/> containing updated data</returns>
        public Task<ItemResult<PartnerResponseInfo>> UpdatePartnerResponseAsync(Guid brand_id, Guid partner_response_id, PartnerResponseInfo partnerresponse)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "partnerresponses/v2/{brand_id}/{partner_response_id}";
            // Segment order in code does not matter, since each value is matched to its
            // placeholder by name.
            request.AddUrlSegment("partner_response_id", partner_response_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            
            // The brand and response ids in the path identify the record, while the body holds the
            // new data.
            request.AddJsonBody(partnerresponse);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerResponseInfo>>(request);
        }

        /// <summary>
        /// Deletes a partner response data
        /// </summary>
        /// <param name="brand_id"><see cref="Guid"/> of brand data is associated with</param>
        /// <param name="partner_response_id">Id of data to delete</param>
        public Task<ActionResult> DeletePartnerResponseAsync(Guid brand_id, Guid partner_response_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "partnerresponses/v2/{brand_id}/{partner_response_id}";
            // Segments are matched by name, so adding them in a different order than the template
            // is fine.
            request.AddUrlSegment("partner_response_id", partner_response_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
