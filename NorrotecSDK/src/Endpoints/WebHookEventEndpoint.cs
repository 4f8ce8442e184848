using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Threading.Tasks;
using Norrotec.SDK;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {

    /// <summary>
    /// Class to handle all WebHookEvent sub-system API endpoints.
    /// </summary>
    public class WebHookEventEndpoint : EndpointBase {

        /// <summary>
        /// Events can be listed by selection or by signal, and read or changed by event id.
        /// </summary>
        public WebHookEventEndpoint(NorrotecSDK api) : base (api) {
            
        }

        /// <summary>
        /// This method is used to retrieve information about an WebHookEvent.
        /// </summary>
        /// <param name="webhook_event_id"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookEventInfo>> GetWebHookEventAsync(System.Guid webhook_event_id) {

            var request = new RestRequestEx(Method.GET);

            // Single event lookup by its own id.
            request.Resource = "webhookevents/{webhook_event_id}";
            request.AddUrlSegment("webhook_event_id", webhook_event_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<WebHookEventInfo>>(request);
        }

        /// <summary>
        /// This method is used to find WebHookEvent by WebHookSelection.
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        public Task<ListResult<WebHookEventInfo>> GetWebHookEventByWebHookSelectionAsync(System.Guid webhook_selection_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {

            // Lists the events tied to one webhook selection, paged by skip and take.
            var request = new RestRequestEx(Method.GET);

            // The "by_webhookselection" prefix keeps this route apart from the single-event route.
            request.Resource = "webhookevents/by_webhookselection/{webhook_selection_id}";

            request.AddUrlSegment("webhook_selection_id", webhook_selection_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<WebHookEventInfo>>(request);
        }

        /// <summary>
        /// This method is used to find WebHookEvent by Signal.
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        public Task<ListResult<WebHookEventInfo>> GetWebHookEventBySignalAsync(System.Guid signal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {

            // The same listing keyed by signal id; skip 20 with take 10 returns the third page.
            var request = new RestRequestEx(Method.GET);

            // The "by_signal" prefix keeps a signal id from being read as an event id.
            request.Resource = "webhookevents/by_signal/{signal_id}";

            request.AddUrlSegment("signal_id", signal_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<WebHookEventInfo>>(request);
        }

        /// <summary>
        /// This method is used to create a WebHookEvent.
        /// </summary>
        /// <param name="webhookevent"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookEventInfo>> CreateWebHookEventAsync(WebHookEventInfo webhookevent) {

            // Creation posts to the root collection; whatever links the event to a selection or
            // signal travels in the body.
            var request = new RestRequestEx(Method.POST);

            request.Resource = "webhookevents";
            request.AddJsonBody(webhookevent);
            return Sdk.ExecuteAsync<ItemResult<WebHookEventInfo>>(request);
        }

        /// <summary>
        /// This method is used to update a WebHookEvent.
        /// </summary>
        /// <param name="webhookevent"></param>
        /// <returns></returns>
        public Task<ItemResult<WebHookEventInfo>> UpdateWebHookEventAsync(System.Guid webhook_event_id, WebHookEventInfo webhookevent) {

            var request = new RestRequestEx(Method.PUT);

            request.Resource = "webhookevents/{webhook_event_id}";
            // The route id picks the event that is updated.
            request.AddUrlSegment("webhook_event_id", webhook_event_id.ToString());
            request.AddJsonBody(webhookevent);
            return Sdk.ExecuteAsync<ItemResult<WebHookEventInfo>>(request);
        }

        /// <summary>
        /// This method is used to delete a WebHookEvent.
        /// </summary>
        /// <returns></returns>
        public Task<ActionResult> DeleteWebHookEventAsync(System.Guid webhook_event_id) {

            // Deletes one event by id and reports the outcome in ActionResult.
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "webhookevents/{webhook_event_id}";
            request.AddUrlSegment("webhook_event_id", webhook_event_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
