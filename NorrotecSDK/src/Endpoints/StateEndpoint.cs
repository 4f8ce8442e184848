/*
 * Wraps the states routes, which unlike the brand-scoped endpoints take no brand id: lookup,
 * create, update and delete by state id, plus two list queries. Find sends an optional country_id
 * as a query filter, while GetStateByCountryAsync puts a required country id in the path and
 * offers no keyword. Each method builds a new request and returns the task from Sdk.ExecuteAsync,
 * keeping no state of its own.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class StateEndpoint : EndpointBase
    {
        public StateEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<StateInfo>> GetStateAsync(Guid state_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "states/{state_id}";
            request.AddUrlSegment("state_id", state_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<StateInfo>>(request);
        }

        /// <summary>
        /// Every paging, ordering and filter value is added as a query parameter even when left at
        /// its default; country_id stays null unless the caller supplies it.
        /// </summary>
        public Task<ListResult<StateInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? country_id = default(Guid?)
        )
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "states";
            // Values go out as given, for example skip 20 and take 10; the method does not reject
            // negative or zero values.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("country_id", country_id);
            return Sdk.ExecuteAsync<ListResult<StateInfo>>(request);
        }



        /// <summary>
        /// Here the country id is required and sits in the path, so unlike Find's country_id it
        /// cannot be left out.
        /// </summary>
        public Task<ListResult<StateInfo>> GetStateByCountryAsync(
                    Guid country_id,
                    int skip = 0,
                    int take = 10,
                    string order_by = "",
                    bool descending = false
                )
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "states/by_country/{country_id}";
            request.AddUrlSegment("country_id", country_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<StateInfo>>(request);
        }

        /// <summary>
        /// Create posts the whole StateInfo as JSON to the collection route, with no id in the
        /// path.
        /// </summary>
        public Task<ItemResult<StateInfo>> CreateStateAsync(StateInfo state)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "states";
            request.AddJsonBody(state);
            return Sdk.ExecuteAsync<ItemResult<StateInfo>>(request);
        }

        /// <summary>
        /// The id in the path picks the record to replace, and the full StateInfo goes as the JSON
        /// body.
        /// </summary>
        public Task<ItemResult<StateInfo>> UpdateStateAsync(Guid state_id, StateInfo state)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "states/{state_id}";
            request.AddUrlSegment("state_id", state_id.ToString());
            request.AddJsonBody(state);
            return Sdk.ExecuteAsync<ItemResult<StateInfo>>(request);
        }

        /// <summary>
        /// Delete carries only the path id and expects an ActionResult instead of the item.
        /// </summary>
        public Task<ActionResult> DeleteStateAsync(Guid state_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "states/{state_id}";
            request.AddUrlSegment("state_id", state_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
