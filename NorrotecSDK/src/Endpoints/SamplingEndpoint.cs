/*
 * Wraps the samplings/v2 HTTP routes of one brand, one method per call, with the brand id filling
 * the {brand_id} token of every route. Each method builds a RestRequestEx with an HTTP verb and a
 * route template, fills the Guid tokens by name with AddUrlSegment, and then adds either query
 * parameters (reads and searches) or a JSON body (create, update, launch). It returns the task
 * from Sdk.ExecuteAsync without awaiting it. The class keeps no state between calls: the
 * constructor hands a NorrotecSDK instance to EndpointBase, and every request goes out through the
 * inherited Sdk member.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class SamplingEndpoint : EndpointBase
    {

        /// <summary>
        /// Lists a brand's samplings filtered by one required status, with paging, keyword and sort
        /// sent as query values. Unlike Find below, the defaults sort by stamp_utc descending. skip
        /// and take are sent without any range check, so zero or negative values reach the server
        /// as given.
        /// </summary>
        public Task<ListResult<Sampling>> GetForBrandAsync(
                           Guid brand_id,
                           SamplingStatus sampling_status,
                           string keyword = "",
                           int skip = 0, int take = 10,
                           string order_by = "stamp_utc",
                    bool descending = true)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplings/v2/{brand_id}/for_brand"
        };

            // nameof keeps the segment name equal to the parameter name, so renaming brand_id
            // without also editing the {brand_id} token in Resource would leave that token
            // unfilled.
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            // On a GET these parameters go into the query string, and keyword is added even when
            // it is the empty default.
            request.AddParameter(nameof(sampling_status), sampling_status);
                        request.AddParameter(nameof(skip), skip);
            request.AddParameter(nameof(take), take);
            request.AddParameter(nameof(keyword), keyword);
            request.AddParameter(nameof(order_by), order_by);
            request.AddParameter(nameof(descending), descending);
            // The task is returned unawaited, so awaiting it and handling errors are left to the
            // caller.
            return Sdk.ExecuteAsync<ListResult<Sampling>>(request);
        }
        

        /// <summary>
        /// Reads one sampling by id through the for_member route, yet the declared result is a
        /// ListResult of SamplingSlim, so callers receive it in list form.
        /// </summary>
        public Task<ListResult<SamplingSlim>> GetForMemberAsync(
                           Guid brand_id,
                           Guid sampling_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplings/v2/{brand_id}/for_member/{sampling_id}"
        };

            // Tokens are matched by name, not position, so filling sampling_id before brand_id
            // still completes both parts of the route.
            request.AddUrlSegment(nameof(sampling_id), sampling_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            return Sdk.ExecuteAsync<ListResult<SamplingSlim>>(request);
        }
        

        /// <summary>
        /// POSTs a SamplingInput to the launch route of one sampling and returns only an
        /// ActionResult, not the sampling in its new state.
        /// </summary>
        public Task<ActionResult> LaunchSamplingAsync(
                           Guid brand_id,
                           Guid sampling_id,
                           SamplingInput input)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplings/v2/{brand_id}/{sampling_id}/launch"
        };

            request.AddUrlSegment(nameof(sampling_id), sampling_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            // The input object is serialized as the JSON body, and the two path tokens are the
            // only other values sent.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        

        /// <summary>
        /// Lists the WebHookConsumer records under a brand's bazaar_voice route. Together with the
        /// four methods after it, it shares this base route, and the item-level calls append
        /// {webhook_consumer_id}.
        /// </summary>
        public Task<ListResult<WebHookConsumer>> BazaarVoiceListAsync(
                           Guid brand_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplings/v2/{brand_id}/bazaar_voice"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            return Sdk.ExecuteAsync<ListResult<WebHookConsumer>>(request);
        }
        

        /// <summary>
        /// Reads one consumer, and both ids are needed, because the path carries the brand as well
        /// as the consumer.
        /// </summary>
        public Task<ItemResult<WebHookConsumer>> BazaarVoiceGetAsync(
                           Guid brand_id,
                           Guid webhook_consumer_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplings/v2/{brand_id}/bazaar_voice/{webhook_consumer_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(webhook_consumer_id), webhook_consumer_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<WebHookConsumer>>(request);
        }
        

        /// <summary>
        /// Posts to the collection route with no consumer id in the path, so any id the new record
        /// has travels only inside the JSON body.
        /// </summary>
        public Task<ItemResult<WebHookConsumer>> BazaarVoiceCreateAsync(
                           Guid brand_id,
                           WebHookConsumer consumer)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplings/v2/{brand_id}/bazaar_voice"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(consumer);
            return Sdk.ExecuteAsync<ItemResult<WebHookConsumer>>(request);
        }
        

        /// <summary>
        /// PUTs to the item route. The id in the path and any id inside consumer are sent
        /// separately, and this method does not reconcile them.
        /// </summary>
        public Task<ItemResult<WebHookConsumer>> BazaarVoiceUpdateAsync(
                           Guid brand_id,
                           Guid webhook_consumer_id,
                           WebHookConsumer consumer)
        {
        var request = new RestRequestEx(Method.PUT)
        {
            Resource = "samplings/v2/{brand_id}/bazaar_voice/{webhook_consumer_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(webhook_consumer_id), webhook_consumer_id.ToString());

            request.AddJsonBody(consumer);
            return Sdk.ExecuteAsync<ItemResult<WebHookConsumer>>(request);
        }
        

        /// <summary>
        /// Removes one consumer with a bodiless DELETE and reports the outcome as an ActionResult.
        /// </summary>
        public Task<ActionResult> BazaarVoiceDeleteAsync(
                           Guid brand_id,
                           Guid webhook_consumer_id)
        {
        var request = new RestRequestEx(Method.DELETE)
        {
            Resource = "samplings/v2/{brand_id}/bazaar_voice/{webhook_consumer_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(webhook_consumer_id), webhook_consumer_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        

        /// <summary>
        /// The api instance goes straight to EndpointBase, and this class adds no setup of its own.
        /// </summary>
        public SamplingEndpoint(NorrotecSDK api) : base(api) { }
        
        /// <summary>
        /// Fetches one sampling as a SamplingInfo, the same shape that Find, Create and Update use.
        /// </summary>
        public Task<ItemResult<SamplingInfo>> GetSamplingAsync(
                           Guid brand_id,
                           Guid sampling_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplings/v2/{brand_id}/{sampling_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(sampling_id), sampling_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SamplingInfo>>(request);
        }
        
        /// <summary>
        /// Searches a brand's samplings, with optional Guid and enum filters on top of paging.
        /// Every filter is added as a parameter whether or not the caller set it, and unset filters
        /// carry null. Unlike GetForBrandAsync, the defaults are an empty order_by and ascending
        /// order.
        /// </summary>
        public Task<ListResult<SamplingInfo>> Find(
                           Guid brand_id,
                           int skip = 0,
                           int take = 10,
                           string keyword = "",
                           string order_by = "",
                           bool descending = false,
                           Guid? user_id_creator = default,
                           Guid? action_config_id = default,
                           Guid? mission_id_screen = default,
                           Guid? mission_id_review = default,
                           Guid? mission_id_share = default,
                           Guid? mission_id_report = default,
                           Guid? asset_id_cover = default,
                           SamplingStatus? sampling_status = default,
                           SamplingStage? sampling_stage = default,
                           SamplingStrategy? sampling_strategy = default)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplings/v2/{brand_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddParameter(nameof(skip), skip);
            request.AddParameter(nameof(take), take);
            request.AddParameter(nameof(order_by), order_by);

            request.AddParameter(nameof(descending), descending);
            request.AddParameter(nameof(keyword), keyword);
            // The filter Guids are nullable, so an omitted filter is null rather than Guid.Empty.
            request.AddParameter(nameof(user_id_creator), user_id_creator);
            request.AddParameter(nameof(action_config_id), action_config_id);
            request.AddParameter(nameof(mission_id_screen), mission_id_screen);
            request.AddParameter(nameof(mission_id_review), mission_id_review);
            request.AddParameter(nameof(mission_id_share), mission_id_share);
            request.AddParameter(nameof(mission_id_report), mission_id_report);
            request.AddParameter(nameof(asset_id_cover), asset_id_cover);
            // The enum filters are nullable too, so leaving them out sends null rather than the
            // enum's zero member.
            request.AddParameter(nameof(sampling_status), sampling_status);
            request.AddParameter(nameof(sampling_stage), sampling_stage);
            request.AddParameter(nameof(sampling_strategy), sampling_strategy);
            return Sdk.ExecuteAsync<ListResult<SamplingInfo>>(request);
        }
        

        /// <summary>
        /// POSTs the new sampling to the collection route, which has no sampling id in the path.
        /// </summary>
        public Task<ItemResult<SamplingInfo>> CreateSamplingAsync(
                           Guid brand_id,
                           SamplingInfo sampling)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplings/v2/{brand_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(sampling);
            return Sdk.ExecuteAsync<ItemResult<SamplingInfo>>(request);
        }

        /// <summary>
        /// PUTs the sampling to the route of the existing id, and the body's own id fields are not
        /// checked against sampling_id.
        /// </summary>
        public Task<ItemResult<SamplingInfo>> UpdateSamplingAsync(
                           Guid brand_id,
                           Guid sampling_id,
                           SamplingInfo sampling)
        {
        var request = new RestRequestEx(Method.PUT)
        {
            Resource = "samplings/v2/{brand_id}/{sampling_id}"
        };

            request.AddUrlSegment(nameof(sampling_id), sampling_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(sampling);
            return Sdk.ExecuteAsync<ItemResult<SamplingInfo>>(request);
        }

        /// <summary>
        /// Removes one sampling by brand and id with a bodiless DELETE.
        /// </summary>
        public Task<ActionResult> DeleteSamplingAsync(
                           Guid brand_id,
                           Guid sampling_id)
        {
        var request = new RestRequestEx(Method.DELETE)
        {
            Resource = "samplings/v2/{brand_id}/{sampling_id}"
        };

            request.AddUrlSegment(nameof(sampling_id), sampling_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
