/*
 * Wraps the monadicmetrics routes, which, unlike the brand-scoped endpoints, take no brand id:
 * get, search, create, update, reprioritize and delete. Each method builds a RestRequestEx and
 * fills {monadic_metric_id} and any other placeholder by name. It attaches query parameters or a
 * JSON body and returns the Sdk.ExecuteAsync task unawaited.
 */
using System;
using RestSharp;
using Norrotec.SDK.Models;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class MonadicMetricEndpoint : EndpointBase
    {
        public MonadicMetricEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<MonadicMetricInfo>> GetMonadicMetricAsync(Guid monadic_metric_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "monadicmetrics/{monadic_metric_id}";
            request.AddUrlSegment("monadic_metric_id", monadic_metric_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MonadicMetricInfo>>(request);
        }

        /// <summary>
        /// Searches the collection root with skip, take, order_by, descending and keyword as query
        /// parameters. For example, Find(10, 5) sends skip=10&amp;take=5, and the defaults send
        /// skip=0&amp;take=10.
        /// </summary>
        public Task<ListResult<MonadicMetricInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "monadicmetrics";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<MonadicMetricInfo>>(request);
        }

        /// <summary>
        /// Create posts to the collection root with no id in the path and the metric as the JSON
        /// body.
        /// </summary>
        public Task<ItemResult<MonadicMetricInfo>> CreateMonadicMetricAsync(MonadicMetricInfo monadicmetric)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "monadicmetrics";
            request.AddJsonBody(monadicmetric);
            return Sdk.ExecuteAsync<ItemResult<MonadicMetricInfo>>(request);
        }

        /// <summary>
        /// PUT pairs the metric id in the path with the full MonadicMetricInfo serialized as the
        /// body.
        /// </summary>
        public Task<ItemResult<MonadicMetricInfo>> UpdateMonadicMetricAsync(Guid monadic_metric_id, MonadicMetricInfo monadicmetric)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "monadicmetrics/{monadic_metric_id}";
            request.AddUrlSegment("monadic_metric_id", monadic_metric_id.ToString());
            request.AddJsonBody(monadicmetric);
            return Sdk.ExecuteAsync<ItemResult<MonadicMetricInfo>>(request);
        }

        /// <summary>
        /// The new priority goes into the path, not a body: priority 3 gives
        /// monadicmetrics/{monadic_metric_id}/update_priority/3, and a negative value carries its
        /// minus sign into that segment.
        /// </summary>
        public Task<ActionResult> UpdateMonadicMetricPriorityAsync(Guid monadic_metric_id, int priority)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "monadicmetrics/{monadic_metric_id}/update_priority/{priority}";
            request.AddUrlSegment("monadic_metric_id", monadic_metric_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Delete sends only the id in the path and returns an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteMonadicMetricAsync(Guid monadic_metric_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "monadicmetrics/{monadic_metric_id}";
            request.AddUrlSegment("monadic_metric_id", monadic_metric_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
