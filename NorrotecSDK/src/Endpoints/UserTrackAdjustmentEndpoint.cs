/*
 * Wraps the usertrackadjustments REST resource in typed asynchronous calls: get by id, paged lists
 * by user track or by user, and create, replace and delete. Every method builds a new
 * RestRequestEx, sets the verb and resource template, fills a path segment, parameters or a JSON
 * body, and returns the inherited Sdk's ExecuteAsync task. Results are typed ItemResult for one
 * adjustment, ListResult for pages and ActionResult for the delete. No state is kept between
 * calls.
 */
namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;
    
    public class UserTrackAdjustmentEndpoint : EndpointBase
    {
        
        /// <summary>
        /// Passes api to the EndpointBase constructor so the methods can use the inherited Sdk.
        /// </summary>
        public UserTrackAdjustmentEndpoint(NorrotecSDK api) : 
                base(api)
        {
        }
        
        /// <summary>
        /// Get. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTrackAdjustmentInfo>> GetUserTrackAdjustmentAsync(System.Guid user_track_adjustment_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usertrackadjustments/{user_track_adjustment_id}";
            // The segment name must match the {user_track_adjustment_id} placeholder exactly for
            // the Guid to be substituted into the URL.
            request.AddUrlSegment("user_track_adjustment_id", user_track_adjustment_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<UserTrackAdjustmentInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userTrackId in descending order by createDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserTrackAdjustmentInfo>> GetUserTrackAdjustmentByUserTrackAsync(System.Guid user_track_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This list is keyed by a user track id and the next by a user id; both share the same
            // paging and sorting parameters, so only the route and the path id decide which rows
            // are asked for.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usertrackadjustments/by_usertrack/{user_track_id}";
            request.AddUrlSegment("user_track_id", user_track_id.ToString());
            // Paging values are sent unchecked; the defaults ask for skip=0 and take=10, and a
            // caller wanting the next ten would pass skip=10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserTrackAdjustmentInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userId in descending order by createDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserTrackAdjustmentInfo>> GetUserTrackAdjustmentByUserAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            // The user id fills the by_user route; the parameter names match the by_usertrack
            // query.
            request.Resource = "usertrackadjustments/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserTrackAdjustmentInfo>>(request);
        }
        
        /// <summary>
        /// Create. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTrackAdjustmentInfo>> CreateUserTrackAdjustmentAsync(UserTrackAdjustmentInfo usertrackadjustment)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "usertrackadjustments";
            // The adjustment is sent whole as the JSON body, with no id in the path.
            request.AddJsonBody(usertrackadjustment);
            return this.Sdk.ExecuteAsync<ItemResult<UserTrackAdjustmentInfo>>(request);
        }
        
        /// <summary>
        /// Replace. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTrackAdjustmentInfo>> UpdateUserTrackAdjustmentAsync(System.Guid user_track_adjustment_id, UserTrackAdjustmentInfo usertrackadjustment)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "usertrackadjustments/{user_track_adjustment_id}";
            // The id in the path selects the adjustment and the body replaces it in full; nothing
            // here compares the path id with any id in the body.
            request.AddUrlSegment("user_track_adjustment_id", user_track_adjustment_id.ToString());
            request.AddJsonBody(usertrackadjustment);
            return this.Sdk.ExecuteAsync<ItemResult<UserTrackAdjustmentInfo>>(request);
        }
        
        /// <summary>
        /// Delete. License required: [User Target]
        /// </summary>
        public Task<ActionResult> DeleteUserTrackAdjustmentAsync(System.Guid user_track_adjustment_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "usertrackadjustments/{user_track_adjustment_id}";
            // A DELETE carries only the path id and returns an ActionResult with no model.
            request.AddUrlSegment("user_track_adjustment_id", user_track_adjustment_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
