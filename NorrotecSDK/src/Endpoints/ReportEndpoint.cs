using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Report Endpoint
    /// </summary>
    public class ReportEndpoint : EndpointBase
    {
        /// <summary>
        /// Runs a report
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public Task<ActionResult> RunReport(Report report)
        {
            // This runs the report and returns an ActionResult, whereas QueueReportAsync returns
            // the queued export request instead.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "reports/run";
            request.AddJsonBody(report);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Queues a report
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public Task<DataExportRequestSlim> QueueReportAsync(Report report)
        {
            // The route has a "queue/" prefix in front of the run path, and the response is a
            // DataExportRequestSlim, not an ActionResult.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "queue/reports/run";
            request.AddJsonBody(report);
            return Sdk.ExecuteAsync<DataExportRequestSlim>(request);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="api"></param>
        public ReportEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a single item by id.
        /// </summary>
        /// <returns>ItemResult&lt;ReportInfo&gt;.</returns>
        public Task<ItemResult<ReportInfo>> GetReportAsync(Guid report_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "reports/{report_id}";
            // The placeholder name in the resource must match the first argument of AddUrlSegment
            // exactly, or the braces are left in the URL.
            request.AddUrlSegment("report_id", report_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ReportInfo>>(request);
        }

        /// <summary>
        /// Returns a paged list of details based on criteria match.
        /// </summary>
        /// <param name="skip">The skip.</param>
        /// <returns>ListResult&lt;ReportInfo&gt;.</returns>
        public Task<ListResult<ReportInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "",
            bool descending = false)
        {
            // skip and take are passed through as they are, so the defaults 0 and 10 return the
            // first ten matches. skip 20 with take 10 returns matches 21 to 30.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "reports";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // The empty-string defaults for order_by and keyword are still added as parameters.
            // They are not left off the request.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<ReportInfo>>(request);
        }
    }
}
