using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// PartnerWebhookLog 
    /// </summary>
    public class PartnerWebhookLogEndpoint : EndpointBase
    { 
        /// <summary>
        /// Webhook log calls put a partner id in the path rather than a log id.
        /// </summary>
        public PartnerWebhookLogEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Gets an existing partner webhook log
        /// </summary>
        /// <param name="partner_id">The partner id</param>
        public Task<ItemResult<PartnerWebhookLogInfo>> GetPartnerWebhookLogAsync(System.Guid partner_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "partnerwebhooklogs/{partner_id}";
            // The path takes the partner id, so one partner id maps to the single item returned
            // here.
            request.AddUrlSegment("partner_id", partner_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<PartnerWebhookLogInfo>>(request);
        }

        /// <summary>
        /// Creates a new partner webhook log
        /// </summary>
        /// <param name="partnerwebhooklog">The partnerwebhooklog object</param>
        public Task<ItemResult<PartnerWebhookLogInfo>> CreatePartnerWebhookLogAsync(PartnerWebhookLogInfo partnerwebhooklog)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "partnerwebhooklogs";
            
            // Creation posts to the bare resource with the whole log object as the body.
            request.AddJsonBody(partnerwebhooklog);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerWebhookLogInfo>>(request);
        }

        /// <summary>
        /// Updates a new partner webhook log
        /// </summary>
        /// <param name="partner_id">The partner id</param>
        /// <param name="partnerwebhooklog">The partnerwebhooklog object</param>
        public Task<ItemResult<PartnerWebhookLogInfo>> UpdatePartnerWebhookLogAsync(System.Guid partner_id, PartnerWebhookLogInfo partnerwebhooklog)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "partnerwebhooklogs/{partner_id}";
            // The partner id in the path selects the log to update, matching the get and delete
            // paths.
            request.AddUrlSegment("partner_id", partner_id.ToString());
            
            request.AddJsonBody(partnerwebhooklog);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerWebhookLogInfo>>(request);
        }

        /// <summary>
        /// Deletes a partner webhook log
        /// </summary>
        /// <param name="partner_id">The partner id</param>
        public Task<ActionResult> DeletePartnerWebhookLogAsync(System.Guid partner_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "partnerwebhooklogs/{partner_id}";
            // Deletion is keyed by partner id, the same key as the get and update calls.
            request.AddUrlSegment("partner_id", partner_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
