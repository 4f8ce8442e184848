/*
 * Turns the partner estimation routes into async REST calls. Every method creates a new
 * RestRequestEx, sets its verb and resource template, fills placeholders through AddUrlSegment,
 * and then passes the request to Sdk.ExecuteAsync together with the result type to read. The task
 * is returned unawaited. No fields are shared, so calls are independent of one another.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class PartnerEstimationEndpoint : EndpointBase
    {
        public PartnerEstimationEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<PartnerEstimationInfo>> GetPartnerEstimationAsync(Guid partner_estimation_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "partnerestimations/{partner_estimation_id}";
            request.AddUrlSegment("partner_estimation_id", partner_estimation_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PartnerEstimationInfo>>(request);
        }
        /// <summary>
        /// The partner id selects the owner in the path. Paging and sorting follow as named
        /// parameters, unchanged from what the caller gives. For example, skip 20 and take 10 are
        /// passed as 20 and 10, with no client-side limit.
        /// </summary>
        public Task<ListResult<PartnerEstimationInfo>> GetPartnerEstimationByPartnerAsync(Guid partner_id,int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "partnerestimations/by_partner/{partner_id}";
            request.AddUrlSegment("partner_id", partner_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PartnerEstimationInfo>>(request);
        }
        /// <summary>
        /// Creation posts to the collection root with no id in the path. The reply is read as
        /// ItemResult&lt;PartnerEstimationInfo&gt;.
        /// </summary>
        public Task<ItemResult<PartnerEstimationInfo>> CreatePartnerEstimationAsync(PartnerEstimationInfo partnerestimation)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "partnerestimations";
            request.AddJsonBody(partnerestimation);
            return Sdk.ExecuteAsync<ItemResult<PartnerEstimationInfo>>(request);
        }
        /// <summary>
        /// The PUT carries the id twice over in effect: once in the path and once possibly inside
        /// the body. Only the path value is placed by this method.
        /// </summary>
        public Task<ItemResult<PartnerEstimationInfo>> UpdatePartnerEstimationAsync(Guid partner_estimation_id,PartnerEstimationInfo partnerestimation)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "partnerestimations/{partner_estimation_id}";
            request.AddUrlSegment("partner_estimation_id", partner_estimation_id.ToString());
            request.AddJsonBody(partnerestimation);
            return Sdk.ExecuteAsync<ItemResult<PartnerEstimationInfo>>(request);
        }
        /// <summary>
        /// Deletion needs only the path id. The reply is an ActionResult, not the record.
        /// </summary>
        public Task<ActionResult> DeletePartnerEstimationAsync(Guid partner_estimation_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "partnerestimations/{partner_estimation_id}";
            request.AddUrlSegment("partner_estimation_id", partner_estimation_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
