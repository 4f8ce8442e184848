/*
 * Provides the same create, read, update, priority and delete shape for industries. Every method
 * builds one request against the industries path and sets segments, query parameters or a JSON
 * body. It then returns the Task produced by Sdk.ExecuteAsync. Nothing is cached or shared between
 * calls, so each call stands alone.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class IndustryEndpoint : EndpointBase
    {
        public IndustryEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Single-record lookup, where the Guid fills the {industry_id} placeholder in the path.
        /// </summary>
        public Task<ItemResult<IndustryInfo>> GetIndustryAsync(Guid industry_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "industries/{industry_id}";
            request.AddUrlSegment("industry_id", industry_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<IndustryInfo>>(request);
        }
        /// <summary>
        /// Keyword search with paging. For example, skip 10, take 10 and descending true request
        /// the second page of ten in reverse order of the order_by field.
        /// </summary>
        public Task<ListResult<IndustryInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "industries";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<IndustryInfo>>(request);
        }
        /// <summary>
        /// Posts the object to the collection path as JSON. The path carries no id for the new
        /// record.
        /// </summary>
        public Task<ItemResult<IndustryInfo>> CreateIndustryAsync(IndustryInfo industry)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "industries";
            request.AddJsonBody(industry);

            return Sdk.ExecuteAsync<ItemResult<IndustryInfo>>(request);
        }
        public Task<ItemResult<IndustryInfo>> UpdateIndustryAsync(Guid industry_id, IndustryInfo industry)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "industries/{industry_id}";
            request.AddUrlSegment("industry_id", industry_id.ToString());
            request.AddJsonBody(industry);

            return Sdk.ExecuteAsync<ItemResult<IndustryInfo>>(request);
        }
        /// <summary>
        /// Sends the priority as a path segment formatted with int.ToString(), using POST. Only an
        /// ActionResult comes back, not the updated industry.
        /// </summary>
        public Task<ActionResult> UpdateIndustryPriorityAsync(Guid industry_id, int priority)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "industries/{industry_id}/update_priority/{priority}";
            request.AddUrlSegment("industry_id", industry_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// Removes an industry by id with DELETE, and the outcome comes back as an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteIndustryAsync(Guid industry_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "industries/{industry_id}";
            request.AddUrlSegment("industry_id", industry_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
