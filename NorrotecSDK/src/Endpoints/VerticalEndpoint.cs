/*
 * Sends requests to the "verticals" routes: read by id, find with paging, sorting and a keyword,
 * and create, update and delete. Each method builds one RestRequestEx, adds path, query or JSON
 * body values, and returns Sdk.ExecuteAsync's task typed by the expected response.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Verticals
    /// </summary>
    public class VerticalEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes api to EndpointBase, whose inherited Sdk sends every request here.
        /// </summary>
        public VerticalEndpoint(NorrotecSDK api)
            : base(api)
        {
        }

        /// <summary>
        /// Get Vertical
        /// </summary>
        /// <param name="vertical_id">Vertical Id</param>
        public Task<ItemResult<VerticalInfo>> GetVerticalAsync(
            Guid vertical_id)
        {
            var request = new RestRequestEx();
            // Update and delete below share this path, and the constructor's verb is what
            // separates a read from a replace or remove.
            request.Resource = "verticals/{vertical_id}";
            request.AddUrlSegment("vertical_id", vertical_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<VerticalInfo>>(request);
        }

        /// <summary>
        /// Get Vertical Find
        /// </summary>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="keyword">Search keyword</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<VerticalInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            // The collection root is also where CreateVerticalAsync posts. Find offers no id
            // filters, only paging, sort and keyword, all added even when left at their defaults.
            request.Resource = "verticals";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<VerticalInfo>>(request);
        }

        /// <summary>
        /// Register Vertical
        /// </summary>
        /// <param name="vertical">Vertical data</param>
        public Task<ItemResult<VerticalInfo>> CreateVerticalAsync(
            VerticalInfo vertical)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "verticals";
            // The vertical object is serialized whole into the POST body.
            request.AddJsonBody(vertical);
            return Sdk.ExecuteAsync<ItemResult<VerticalInfo>>(request);
        }

        /// <summary>
        /// Update Vertical
        /// </summary>
        /// <param name="vertical_id">Vertical Id</param>
        /// <param name="vertical">Vertical data</param>
        public Task<ItemResult<VerticalInfo>> UpdateVerticalAsync(
            Guid vertical_id,
            VerticalInfo vertical)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "verticals/{vertical_id}";
            // The id comes from the first argument, independent of the body object.
            request.AddUrlSegment("vertical_id", vertical_id.ToString());
            request.AddJsonBody(vertical);
            return Sdk.ExecuteAsync<ItemResult<VerticalInfo>>(request);
        }

        /// <summary>
        /// Delete Vertical
        /// </summary>
        /// <param name="vertical_id">Vertical Id</param>
        public Task<ActionResult> DeleteVerticalAsync(
            Guid vertical_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "verticals/{vertical_id}";
            // Only the path id identifies the vertical to remove, and the reply is an ActionResult
            // with no record.
            request.AddUrlSegment("vertical_id", vertical_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
