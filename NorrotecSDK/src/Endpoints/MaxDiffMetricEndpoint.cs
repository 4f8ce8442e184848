/*
 * Wraps the max-diff metric REST resource with get, search, create, update, priority change and
 * delete calls. Each method sets a verb and a path under "maxdiffmetrics", attaches ids as path
 * segments, search options as query values or the metric as a JSON body, and returns the
 * Sdk.ExecuteAsync task unawaited. The methods keep no shared state and need no particular call
 * order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class MaxDiffMetricEndpoint : EndpointBase
    {
        public MaxDiffMetricEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<MaxDiffMetricInfo>> GetMaxDiffMetricAsync(Guid maxdiff_metric_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "maxdiffmetrics/{maxdiff_metric_id}";

            req.AddUrlSegment("maxdiff_metric_id", maxdiff_metric_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<MaxDiffMetricInfo>>(req);
        }

        /// <summary>
        /// Sends skip, take, order_by, descending and keyword on every call, even at defaults, so
        /// the query is never empty.
        /// </summary>
        public Task<ListResult<MaxDiffMetricInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "maxdiffmetrics";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<MaxDiffMetricInfo>>(req);
        }

        public Task<ItemResult<MaxDiffMetricInfo>> CreateMaxDiffMetricAsync(MaxDiffMetricInfo maxdiffmetric)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "maxdiffmetrics";

            req.AddJsonBody(maxdiffmetric);

            return Sdk.ExecuteAsync<ItemResult<MaxDiffMetricInfo>>(req);
        }

        /// <summary>
        /// The path is built from maxdiff_metric_id; the metric object goes in the body unchanged.
        /// </summary>
        public Task<ItemResult<MaxDiffMetricInfo>> UpdateMaxDiffMetricAsync(Guid maxdiff_metric_id, MaxDiffMetricInfo maxdiffmetric)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "maxdiffmetrics/{maxdiff_metric_id}";

            req.AddUrlSegment("maxdiff_metric_id", maxdiff_metric_id.ToString());
            req.AddJsonBody(maxdiffmetric);

            return Sdk.ExecuteAsync<ItemResult<MaxDiffMetricInfo>>(req);
        }

        /// <summary>
        /// The priority is written into the path with int.ToString(). For example, 2 gives
        /// ".../update_priority/2". No body is sent, and the result is only an ActionResult.
        /// </summary>
        public Task<ActionResult> UpdateMaxDiffMetricPriorityAsync(Guid maxdiff_metric_id, int priority)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "maxdiffmetrics/{maxdiff_metric_id}/update_priority/{priority}";

            req.AddUrlSegment("maxdiff_metric_id", maxdiff_metric_id.ToString());
            req.AddUrlSegment("priority", priority.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }

        public Task<ActionResult> DeleteMaxDiffMetricAsync(Guid maxdiff_metric_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "maxdiffmetrics/{maxdiff_metric_id}";

            req.AddUrlSegment("maxdiff_metric_id", maxdiff_metric_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
