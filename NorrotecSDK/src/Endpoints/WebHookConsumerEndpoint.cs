using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Threading.Tasks;
using Norrotec.SDK;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {

    /// <summary>
    /// Class to handle all WebHookConsumer sub-system API endpoints.
    /// </summary>
    public class WebHookConsumerEndpoint : EndpointBase {

        /// <summary>
        /// Webhook consumer routes are keyed by consumer id alone, except the by-brand listing.
        /// </summary>
        public WebHookConsumerEndpoint(NorrotecSDK api) : base (api) {
            
        }

        /// <summary>
        /// This method is used to retrieve information about an WebHookConsumer.
        /// </summary>
        /// <param name="webhook_consumer_id"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookConsumerInfo>> GetWebHookConsumerAsync(System.Guid webhook_consumer_id) {

            var request = new RestRequestEx(Method.GET);

            // Single consumer lookup; the id is the only value in the route.
            request.Resource = "webhookconsumers/{webhook_consumer_id}";
            request.AddUrlSegment("webhook_consumer_id", webhook_consumer_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<WebHookConsumerInfo>>(request);
        }

        /// <summary>
        /// This method is used to find WebHookConsumer by Brand.
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        public Task<ListResult<WebHookConsumerInfo>> GetWebHookConsumerByBrandAsync(System.Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {

            // Pages through a brand's consumers; the defaults skip 0 and take 10 return the first
            // ten.
            var request = new RestRequestEx(Method.GET);

            request.Resource = "webhookconsumers/by_brand/{brand_id}";

            request.AddUrlSegment("brand_id", brand_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // An empty order_by is still sent, leaving the choice of sort order to the service.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<WebHookConsumerInfo>>(request);
        }

        /// <summary>
        /// This method is used to create a WebHookConsumer.
        /// </summary>
        /// <param name="webhookconsumer"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookConsumerInfo>> CreateWebHookConsumerAsync(WebHookConsumerInfo webhookconsumer) {

            // Creation posts to the root collection with no route segment, so any owning brand has
            // to be carried in the body.
            var request = new RestRequestEx(Method.POST);

            request.Resource = "webhookconsumers";
            request.AddJsonBody(webhookconsumer);
            return Sdk.ExecuteAsync<ItemResult<WebHookConsumerInfo>>(request);
        }

        /// <summary>
        /// This method is used to update a WebHookConsumer.
        /// </summary>
        /// <param name="webhookconsumer"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookConsumerInfo>> UpdateWebHookConsumerAsync(System.Guid webhook_consumer_id, WebHookConsumerInfo webhookconsumer) {

            var request = new RestRequestEx(Method.PUT);

            request.Resource = "webhookconsumers/{webhook_consumer_id}";
            // The id in the route, not any id inside the body, names the consumer being updated.
            request.AddUrlSegment("webhook_consumer_id", webhook_consumer_id.ToString());
            request.AddJsonBody(webhookconsumer);
            return Sdk.ExecuteAsync<ItemResult<WebHookConsumerInfo>>(request);
        }

        /// <summary>
        /// This method is used to delete a WebHookConsumer.
        /// </summary>
        /// <returns></returns>
        public Task<ActionResult> DeleteWebHookConsumerAsync(System.Guid webhook_consumer_id) {

            // Deletes by consumer id and reports the outcome in ActionResult.
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "webhookconsumers/{webhook_consumer_id}";
            request.AddUrlSegment("webhook_consumer_id", webhook_consumer_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
