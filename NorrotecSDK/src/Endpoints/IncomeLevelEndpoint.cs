/*
 * Exposes income-level records through the same request-building pattern. Each method creates a
 * RestRequestEx, fills in the path, query or body, and returns the Task from Sdk.ExecuteAsync
 * without awaiting it. Besides lookup, search, create and update, it can change a level's priority
 * and delete a level. Those two operations return an ActionResult rather than the record.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class IncomeLevelEndpoint : EndpointBase
    {
        /// <summary>
        /// Stores the SDK through EndpointBase so every call below can use it.
        /// </summary>
        public IncomeLevelEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<IncomeLevelInfo>> GetIncomeLevelAsync(Guid income_level_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "incomelevels/{income_level_id}";
            request.AddUrlSegment("income_level_id", income_level_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<IncomeLevelInfo>>(request);
        }
        /// <summary>
        /// Paged keyword search. Skip and take default to the first ten rows, and order_by and
        /// keyword go out as empty strings when left at their defaults.
        /// </summary>
        public Task<ListResult<IncomeLevelInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "incomelevels";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<IncomeLevelInfo>>(request);
        }
        public Task<ItemResult<IncomeLevelInfo>> CreateIncomeLevelAsync(IncomeLevelInfo incomelevel)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "incomelevels";
            request.AddJsonBody(incomelevel);

            return Sdk.ExecuteAsync<ItemResult<IncomeLevelInfo>>(request);
        }
        /// <summary>
        /// The id in the path picks the record, and the whole object goes as the JSON body. Any id
        /// inside the object is not compared with the path id.
        /// </summary>
        public Task<ItemResult<IncomeLevelInfo>> UpdateIncomeLevelAsync(Guid income_level_id, IncomeLevelInfo incomelevel)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "incomelevels/{income_level_id}";
            request.AddUrlSegment("income_level_id", income_level_id.ToString());
            request.AddJsonBody(incomelevel);

            return Sdk.ExecuteAsync<ItemResult<IncomeLevelInfo>>(request);
        }
        /// <summary>
        /// Both values travel in the path rather than a body, so priority is written with
        /// int.ToString(). A priority of 3 gives incomelevels/{id}/update_priority/3, and a
        /// negative value keeps its minus sign. This is a POST, not a PUT.
        /// </summary>
        public Task<ActionResult> UpdateIncomeLevelPriorityAsync(Guid income_level_id, int priority)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "incomelevels/{income_level_id}/update_priority/{priority}";
            request.AddUrlSegment("income_level_id", income_level_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// Sends a DELETE with only the id in the path. The outcome comes back as an ActionResult,
        /// not the deleted record.
        /// </summary>
        public Task<ActionResult> DeleteIncomeLevelAsync(Guid income_level_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "incomelevels/{income_level_id}";
            request.AddUrlSegment("income_level_id", income_level_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
