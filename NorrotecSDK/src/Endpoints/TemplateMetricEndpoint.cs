/*
 * Maps single fetch, two list queries, create, update and delete for template metrics onto the
 * templatemetrics REST routes. Each method builds a fresh RestRequestEx and puts ids into path
 * placeholders. Paging and filters go in as parameters, or the metric goes in as a JSON body. The
 * task from Sdk.ExecuteAsync is returned without awaiting it.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Keeps no state of its own; every call goes through the Sdk supplied to EndpointBase by the
    /// constructor.
    /// </summary>
    public class TemplateMetricEndpoint : EndpointBase
    {
        public TemplateMetricEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<TemplateMetricInfo>> GetTemplateMetricAsync(Guid template_metric_id)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "templatemetrics/{template_metric_id}";
            request.AddUrlSegment("template_metric_id", template_metric_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<TemplateMetricInfo>>(request);
        }

        /// <summary>
        /// Find filters by an optional template id on the root route and also accepts a keyword.
        /// GetTemplateMetricByTemplateAsync puts a required template id in the path and takes no
        /// keyword.
        /// </summary>
        public Task<ListResult<TemplateMetricInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? template_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templatemetrics";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            // template_id is nullable and is added even when null, alongside the always-sent
            // paging and ordering values.
            request.AddParameter("template_id", template_id);

            return Sdk.ExecuteAsync<ListResult<TemplateMetricInfo>>(request);
        }

        public Task<ListResult<TemplateMetricInfo>> GetTemplateMetricByTemplateAsync(Guid template_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "templatemetrics/by_template/{template_id}";
            request.AddUrlSegment("template_id", template_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<TemplateMetricInfo>>(request);
        }

        public Task<ItemResult<TemplateMetricInfo>> CreateTemplateMetricAsync(TemplateMetricInfo templatemetric)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templatemetrics";

            request.AddJsonBody(templatemetric);

            return Sdk.ExecuteAsync<ItemResult<TemplateMetricInfo>>(request);
        }

        /// <summary>
        /// The metric id in the path and the metric in the body are sent independently, and nothing
        /// here checks that they agree.
        /// </summary>
        public Task<ItemResult<TemplateMetricInfo>> UpdateTemplateMetricAsync(Guid template_metric_id, TemplateMetricInfo templatemetric)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "templatemetrics/{template_metric_id}";
            request.AddUrlSegment("template_metric_id", template_metric_id.ToString());

            request.AddJsonBody(templatemetric);

            return Sdk.ExecuteAsync<ItemResult<TemplateMetricInfo>>(request);
        }

        public Task<ActionResult> DeleteTemplateMetricAsync(Guid template_metric_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "templatemetrics/{template_metric_id}";
            request.AddUrlSegment("template_metric_id", template_metric_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
