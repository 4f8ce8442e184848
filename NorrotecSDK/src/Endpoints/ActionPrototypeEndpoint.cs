using System;
using System.Threading.Tasks;
using global::Norrotec.SDK.Models;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Wraps the actionprototypes service routes for list, read, create, update and delete.
    /// </summary>
    public class ActionPrototypeEndpoint : EndpointBase
    {
        public ActionPrototypeEndpoint(NorrotecSDK api)
            : base(api)
        { }

        /// <returns>Response of query</returns>
        public Task<ListResult<ActionPrototype>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? action_prototype_id = null, ActionPrototypeCategory? action_prototype_category = null)
        {
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actionprototypes";
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            // Optional filters; null leaves the id or category unset.
            req.AddParameter("action_prototype_id", action_prototype_id);
            req.AddParameter("action_prototype_category", action_prototype_category);

            return Sdk.ExecuteAsync<ListResult<ActionPrototype>>(req);
        }

        /// <summary>
        /// Queries all actionprototypes for specified id
        /// </summary>
        /// <param name="action_prototype_id">Unique identifier of entity which services queries are built off of.</param>
        /// <returns>Response of query</returns>
        public Task<ItemResult<ActionPrototypeInfo>> GetActionPrototypeAsync(Guid action_prototype_id)
        {
            // Reads one prototype by id.
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actionprototypes/{action_prototype_id}";
            req.AddUrlSegment("action_prototype_id", action_prototype_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ActionPrototypeInfo>>(req);
        }

        /// <summary>
        /// Create a new actionprototype entity
        /// </summary>
        /// <param name="actionprototype">Model which represents what the _Brand should return</param>
        /// <returns>Response of query</returns>
        public Task<ItemResult<ActionPrototypeInfo>> CreateActionPrototypeAsync(ActionPrototypeInfo actionprototype)
        {
            // Creates a prototype from the JSON body.
            var req = new RestRequestEx(Method.POST);

            req.Resource = "actionprototypes";
            req.AddJsonBody(actionprototype);

            return Sdk.ExecuteAsync<ItemResult<ActionPrototypeInfo>>(req);
        }

        /// <summary>
        /// Update an existing actionprototype entity
        /// </summary>
        /// <param name="action_prototype_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="actionprototype">Model which represents what the _Brand should return</param>
        /// <returns>Response of query</returns>
        public Task<ItemResult<ActionPrototypeInfo>> UpdateActionPrototypeAsync(Guid action_prototype_id, ActionPrototypeInfo actionprototype)
        {
            // Replaces the prototype named in the route with the body.
            var req = new RestRequestEx(Method.PUT);

            req.Resource = "actionprototypes/{action_prototype_id}";
            req.AddUrlSegment("action_prototype_id", action_prototype_id.ToString());
            req.AddJsonBody(actionprototype);

            return Sdk.ExecuteAsync<ItemResult<ActionPrototypeInfo>>(req);
        }

        /// <summary>
        /// Delete an existing actionprototype entity
        /// </summary>
        /// <param name="action_prototype_id">Unique identifier of entity which services queries are built off of.</param>
        /// <returns>Response of query</returns>
        public Task<ActionResult> DeleteActionPrototypeAsync(Guid action_prototype_id)
        {
            // Deletes by id and returns only the result status.
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "actionprototypes/{action_prototype_id}";
            req.AddUrlSegment("action_prototype_id", action_prototype_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
