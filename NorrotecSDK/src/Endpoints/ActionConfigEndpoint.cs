using System;
using System.Threading.Tasks;
using global::Norrotec.SDK.Models;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Wraps the actionconfigs service routes. Each call builds a request and returns
    /// Sdk.ExecuteAsync without awaiting it.
    /// </summary>
    public class ActionConfigEndpoint : EndpointBase
    {
        /// <summary>
        /// Queries all actionconfigs for specified brand id
        /// </summary>
        /// <returns>Response of query</returns>
        public Task<ListResult<ActionConfigInfo>> GetActionConfigByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // Paged by brand; with the defaults it returns the first 10 items, and an empty
            // order_by is still sent.
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actionconfigs/by_brand/{brand_id}";
            // Segment names have to match the placeholders in Resource, or the route stays
            // unfilled.
            req.AddUrlSegment("brand_id", brand_id.ToString());
            // Paging works by offset: skip 20 with take 10 returns items 21 to 30.
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ActionConfigInfo>>(req);
        }

        /// <summary>
        /// Every call is sent through the given SDK instance.
        /// </summary>
        public ActionConfigEndpoint(NorrotecSDK api)
            : base(api)
        { }

        /// <summary>
        /// Queries all actionconfigs for specified id
        /// </summary>
        /// <param name="action_config_id">Unique identifier of entity which services queries are built off of.</param>
        /// <returns>Response of query</returns>
        public Task<ItemResult<ActionConfigInfo>> GetActionConfigAsync(Guid action_config_id)
        {
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actionconfigs/{action_config_id}";
            req.AddUrlSegment("action_config_id", action_config_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ActionConfigInfo>>(req);
        }

        /// <returns>Response of query</returns>
        public Task<ListResult<ActionConfigInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? cost_tier_id = null)
        {
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actionconfigs";
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            // Nullable tier; null means no tier filter was chosen.
            req.AddParameter("cost_tier_id", cost_tier_id);

            return Sdk.ExecuteAsync<ListResult<ActionConfigInfo>>(req);
        }

        /// <summary>
        /// Queries all actionconfigs for specified cost tier id
        /// </summary>
        /// <returns>Response of query</returns>
        public Task<ListResult<ActionConfigInfo>> GetActionConfigByCostTierAsync(Guid cost_tier_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // Same paging as the brand query, with the cost tier in the route.
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actionconfigs/by_costtier/{cost_tier_id}";
            req.AddUrlSegment("cost_tier_id", cost_tier_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ActionConfigInfo>>(req);
        }

        /// <summary>
        /// Create a new actionconfig entity
        /// </summary>
        /// <param name="actionconfig">Model which represents what the _Brand should return</param>
        /// <returns>Response of query</returns>
        public Task<ItemResult<ActionConfigInfo>> CreateActionConfigAsync(ActionConfigInfo actionconfig)
        {
            // POST with the model serialized to JSON; the created entity comes back in the
            // ItemResult.
            var req = new RestRequestEx(Method.POST);

            req.Resource = "actionconfigs";
            req.AddJsonBody(actionconfig);

            return Sdk.ExecuteAsync<ItemResult<ActionConfigInfo>>(req);
        }

        /// <summary>
        /// Update an existing actionconfig entity
        /// </summary>
        /// <param name="action_config_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="actionconfig">Model which represents what the _Brand should return</param>
        /// <returns>Response of query</returns>
        public Task<ItemResult<ActionConfigInfo>> UpdateActionConfigAsync(Guid action_config_id, ActionConfigInfo actionconfig)
        {
            // PUT uses the id in the route; any id inside the body is not read here.
            var req = new RestRequestEx(Method.PUT);

            req.Resource = "actionconfigs/{action_config_id}";
            req.AddUrlSegment("action_config_id", action_config_id.ToString());
            req.AddJsonBody(actionconfig);

            return Sdk.ExecuteAsync<ItemResult<ActionConfigInfo>>(req);
        }

        /// <summary>
        /// Delete an existing actionconfig entity
        /// </summary>
        /// <param name="action_config_id">Unique identifier of entity which services queries are built off of.</param>
        /// <returns>Response of query</returns>
        public Task<ActionResult> DeleteActionConfigAsync(Guid action_config_id)
        {
            // DELETE returns only an ActionResult and no entity.
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "actionconfigs/{action_config_id}";
            req.AddUrlSegment("action_config_id", action_config_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
