using System;
using System.Threading.Tasks;
using global::Norrotec.SDK.Models;
using global::Norrotec.SDK.Models.Piping;
using global::Norrotec.SDK.Models.Quotas;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Wraps the v2 actions routes, all scoped by brand and then action or mission.
    /// </summary>
    public class ActionEndpoint : EndpointBase
    {
        public ActionEndpoint(NorrotecSDK api)
            : base(api)
        { }

        /// <summary>
        /// Queries all actions for mission id
        /// </summary>
        /// <param name="brand_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="mission_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="order_by">A string representing a property on the target model to sort on. Defaults to priority.</param>
        /// <param name="descending">Defaults to false. True results in descending sorts.</param>
        /// <param name="include_legal">Optionally includes the legal actions; which are not returned by default.</param>
        /// <returns>Response of query</returns>
        public Task<ListResult<ActionInfo>> GetActionsForMissionAsync(Guid brand_id, Guid mission_id, string order_by = "priority", bool descending = false, bool include_legal = false)
        {
            // Bools go through ToString(), so the value sent is "True" or "False".
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actions/v2/{brand_id}/for_mission/{mission_id}";
            req.AddUrlSegment("mission_id", mission_id.ToString());
            req.AddUrlSegment("brand_id", brand_id.ToString());
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending.ToString());
            // Legal actions come back only when this is true.
            req.AddParameter("include_legal", include_legal.ToString());

            return Sdk.ExecuteAsync<ListResult<ActionInfo>>(req);
        }

        /// <summary>
        /// Queries all actions for mission id
        /// </summary>
        /// <param name="brand_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="mission_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="order_by">A string representing a property on the target model to sort on. Defaults to priority.</param>
        /// <param name="descending">Defaults to false. True results in descending sorts.</param>
        /// <returns>Response of query</returns>
        public Task<ListResult<ActionInfo>> GetActionsForMissionPipingAsync(Guid brand_id, Guid mission_id, int current_priority = -1, string order_by = "priority", bool descending = false, string pipe_data_kinds = null, bool is_qualifier = false, Guid? action_id = null, StepKind? step_kind = null)
        {
            // current_priority -1 is the default when no current position is given.
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actions/v2/{brand_id}/for_mission_piping/{mission_id}";
            req.AddUrlSegment("mission_id", mission_id.ToString());
            req.AddUrlSegment("brand_id", brand_id.ToString());
            // Used to pick actions relative to the current position for piping.
            req.AddParameter("current_priority", current_priority);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending.ToString());

            // Null values for these filters are still passed to AddParameter.
            req.AddParameter("pipe_data_kinds", pipe_data_kinds);
            req.AddParameter("is_qualifier", is_qualifier.ToString());
            req.AddParameter("action_id", action_id);
            req.AddParameter("step_kind", step_kind);

            return Sdk.ExecuteAsync<ListResult<ActionInfo>>(req);
        }

        /// <summary>
        /// Queries all actions for mission quotas
        /// </summary>
        /// <param name="brand_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="mission_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="order_by">A string representing a property on the target model to sort on. Defaults to priority.</param>
        /// <param name="descending">Defaults to false. True results in descending sorts.</param>
        /// <returns>Response of query</returns>
        public Task<ListResult<ActionInfo>> GetForMissionQuotasAsync(Guid brand_id, Guid mission_id, string order_by = "priority", bool descending = false)
        {
            // Lists the actions of a mission as used for quotas, in priority order by default.
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actions/v2/{brand_id}/for_mission_quotas/{mission_id}";
            req.AddUrlSegment("mission_id", mission_id.ToString());
            req.AddUrlSegment("brand_id", brand_id.ToString());
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending.ToString());

            return Sdk.ExecuteAsync<ListResult<ActionInfo>>(req);
        }

        /// <summary>
        /// Update an existing action entity
        /// </summary>
        /// <param name="brand_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="action_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="input">Model which represents what the _Brand should return</param>
        /// <returns>Response of query</returns>
        public Task<ItemResult<ActionInfo>> UpdateAutoAssignmentsAsync(Guid brand_id, Guid action_id, ActionInfo input)
        {
            // The assignments go in the JSON body of a PUT to the update_assignments route.
            var req = new RestRequestEx(Method.PUT);

            req.Resource = "actions/v2/{brand_id}/update_assignments/{action_id}";
            req.AddUrlSegment("brand_id", brand_id.ToString());
            req.AddUrlSegment("action_id", action_id.ToString());
            req.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<ActionInfo>>(req);
        }

        /// <summary>
        /// Queries all actions for specified id
        /// </summary>
        /// <param name="brand_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="action_id">Unique identifier of entity which services queries are built off of.</param>
        /// <returns>Response of query</returns>
        public Task<ItemResult<ActionInfo>> GetActionAsync(Guid brand_id, Guid action_id)
        {
            // Reads one action within a brand.
            var req = new RestRequestEx(Method.GET);

            req.Resource = "actions/v2/{brand_id}/{action_id}";
            req.AddUrlSegment("brand_id", brand_id.ToString());
            req.AddUrlSegment("action_id", action_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ActionInfo>>(req);
        }

        /// <summary>
        /// Update an existing action entity
        /// </summary>
        /// <param name="brand_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="action_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="priority">The priority of the action, determines the ordering of the actions in the mission.</param>
        /// <returns>An Http Status Code. 200 = Action is updated, 204 = no action performed</returns>
        public Task<ActionResult> UpdateActionPriorityAsync(Guid brand_id, Guid action_id, int priority)
        {
            // POST with the priority in the path; 200 means updated and 204 means nothing changed.
            var req = new RestRequestEx(Method.POST);

            req.Resource = "actions/v2/{brand_id}/{action_id}/update_priority/{priority}";
            req.AddUrlSegment("brand_id", brand_id.ToString());
            req.AddUrlSegment("action_id", action_id.ToString());
            // The priority is written into the URL, so negative values also end up in the path.
            req.AddUrlSegment("priority", priority.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }

        /// <summary>
        /// Delete an existing action entity
        /// </summary>
        /// <param name="brand_id">Unique identifier of entity which services queries are built off of.</param>
        /// <param name="action_id">Unique identifier of entity which services queries are built off of.</param>
        /// <returns>Response of query</returns>
        public Task<ActionResult> DeleteActionAsync(Guid brand_id, Guid action_id)
        {
            // Segments can be added in any order because they are matched by name.
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "actions/v2/{brand_id}/{action_id}";
            req.AddUrlSegment("action_id", action_id.ToString());
            req.AddUrlSegment("brand_id", brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
