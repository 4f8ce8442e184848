using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Threading.Tasks;
using Norrotec.SDK;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {

    /// <summary>
    /// Class to handle all WebHookSelection sub-system API endpoints.
    /// </summary>
    public class WebHookSelectionEndpoint : EndpointBase {

        /// <summary>
        /// Selections are listed per consumer and otherwise addressed by their own id.
        /// </summary>
        public WebHookSelectionEndpoint(NorrotecSDK api) : base (api) {
            
        }

        /// <summary>
        /// This method is used to retrieve information about an WebHookSelection.
        /// </summary>
        /// <param name="webhook_selection_id"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookSelectionInfo>> GetWebHookSelectionAsync(System.Guid webhook_selection_id) {

            var request = new RestRequestEx(Method.GET);

            // Single selection lookup by its id.
            request.Resource = "webhookselections/{webhook_selection_id}";
            request.AddUrlSegment("webhook_selection_id", webhook_selection_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<WebHookSelectionInfo>>(request);
        }

        /// <summary>
        /// This method is used to find WebHookSelection by WebHookConsumer.
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        public Task<ListResult<WebHookSelectionInfo>> GetWebHookSelectionByWebHookConsumerAsync(System.Guid webhook_consumer_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {

            // Lists the selections of one webhook consumer, paged with skip and take.
            var request = new RestRequestEx(Method.GET);

            request.Resource = "webhookselections/by_webhookconsumer/{webhook_consumer_id}";

            request.AddUrlSegment("webhook_consumer_id", webhook_consumer_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // order_by and descending are sent even when they hold their defaults.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<WebHookSelectionInfo>>(request);
        }

        /// <summary>
        /// This method is used to create a WebHookSelection.
        /// </summary>
        /// <param name="webhookselection"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookSelectionInfo>> CreateWebHookSelectionAsync(WebHookSelectionInfo webhookselection) {

            // Creation posts to the root collection, so the owning consumer has to be named in the
            // body.
            var request = new RestRequestEx(Method.POST);

            request.Resource = "webhookselections";
            request.AddJsonBody(webhookselection);
            return Sdk.ExecuteAsync<ItemResult<WebHookSelectionInfo>>(request);
        }

        /// <summary>
        /// This method is used to update a WebHookSelection.
        /// </summary>
        /// <param name="webhookselection"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookSelectionInfo>> UpdateWebHookSelectionAsync(System.Guid webhook_selection_id, WebHookSelectionInfo webhookselection) {

            var request = new RestRequestEx(Method.PUT);

            request.Resource = "webhookselections/{webhook_selection_id}";
            // The route id, not the body, decides which selection is changed.
            request.AddUrlSegment("webhook_selection_id", webhook_selection_id.ToString());
            request.AddJsonBody(webhookselection);
            return Sdk.ExecuteAsync<ItemResult<WebHookSelectionInfo>>(request);
        }

        /// <summary>
        /// This method is used to delete a WebHookSelection.
        /// </summary>
        /// <returns></returns>
        public Task<ActionResult> DeleteWebHookSelectionAsync(System.Guid webhook_selection_id) {

            // Deletes one selection and reports the outcome in ActionResult.
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "webhookselections/{webhook_selection_id}";
            request.AddUrlSegment("webhook_selection_id", webhook_selection_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
