/*
 * Gives read-only access to the userstatushistories REST resource: one row by id and two paged
 * lists keyed by a user id. Each method builds a GET RestRequestEx, places the id in the path,
 * adds skip, take, order_by and descending for the lists, and returns the inherited Sdk's
 * ExecuteAsync task. The class has no create, update or delete calls.
 */
namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;
    
    public class UserStatusHistoryEndpoint : EndpointBase
    {
        
        /// <summary>
        /// Passes api to EndpointBase so the inherited Sdk can run the requests.
        /// </summary>
        public UserStatusHistoryEndpoint(NorrotecSDK api) : 
                base(api)
        {
        }
        
        /// <summary>
        /// Get. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserStatusHistoryInfo>> GetUserStatusHistoryAsync(System.Guid user_status_history_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "userstatushistories/{user_status_history_id}";
            // The segment name must equal the placeholder text in Resource for the id to land in
            // the URL.
            request.AddUrlSegment("user_status_history_id", user_status_history_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<UserStatusHistoryInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userId in descending order by createDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserStatusHistoryInfo>> GetUserStatusHistoryByUserAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "userstatushistories/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            // Paging values go out unchanged; with the defaults the request asks for skip=0 and
            // take=10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserStatusHistoryInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userId in descending order by createDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserStatusHistoryInfo>> GetUserStatusHistoryByUserOperatorAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            // Takes the same user_id parameter as the by_user query but sends it to the
            // by_useroperator route, so only the path decides which relation the id is matched
            // against.
            request.Resource = "userstatushistories/by_useroperator/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            // The paging and sorting parameters match GetUserStatusHistoryByUserAsync.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserStatusHistoryInfo>>(request);
        }
    }
}
