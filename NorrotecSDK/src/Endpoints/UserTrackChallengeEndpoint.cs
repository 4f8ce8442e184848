/*
 * Wraps the usertrackchallenges REST resource in typed asynchronous calls: get by id, three paged
 * lists keyed by user, user track or track challenge, and create, replace and delete. Each method
 * builds a new RestRequestEx with its verb and resource template, puts an id into the path where
 * the route needs one, adds paging and sorting parameters or a JSON body, and returns the
 * inherited Sdk's ExecuteAsync task without awaiting it. The three list calls share one parameter
 * set and differ only in route and in which id fills the path. The class keeps no state between
 * calls, so the methods can be called in any order.
 */
namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;
    
    public class UserTrackChallengeEndpoint : EndpointBase
    {
        
        /// <summary>
        /// Hands api to EndpointBase; requests go out through the inherited Sdk member.
        /// </summary>
        public UserTrackChallengeEndpoint(NorrotecSDK api) : 
                base(api)
        {
        }
        
        /// <summary>
        /// Get. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTrackChallengeInfo>> GetUserTrackChallengeAsync(System.Guid user_track_challenge_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usertrackchallenges/{user_track_challenge_id}";
            // Guid.ToString() gives the hyphenated form that replaces the
            // {user_track_challenge_id} placeholder; the segment name must match it exactly.
            request.AddUrlSegment("user_track_challenge_id", user_track_challenge_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<UserTrackChallengeInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userId in descending order by updateDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserTrackChallengeInfo>> GetUserTrackChallengeByUserAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usertrackchallenges/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            // skip and take are forwarded as given with no range check; with the defaults this
            // sends skip=0 and take=10, and skip=20 with take=10 would ask for the third block of
            // ten.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // order_by defaults to an empty string and is still added, as is descending=false.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserTrackChallengeInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userTrackId in descending order by updateDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserTrackChallengeInfo>> GetUserTrackChallengeByUserTrackAsync(System.Guid user_track_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            // Same parameters as the by_user list, but the path carries a user track id, so the
            // filter changes with the route alone.
            request.Resource = "usertrackchallenges/by_usertrack/{user_track_id}";
            request.AddUrlSegment("user_track_id", user_track_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserTrackChallengeInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given trackChallengeId in descending order by updateDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserTrackChallengeInfo>> GetUserTrackChallengeByTrackChallengeAsync(System.Guid track_challenge_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            // The third list keys on a track challenge id; the paging and sorting values are added
            // exactly as in the other two lists.
            request.Resource = "usertrackchallenges/by_trackchallenge/{track_challenge_id}";
            request.AddUrlSegment("track_challenge_id", track_challenge_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserTrackChallengeInfo>>(request);
        }
        
        /// <summary>
        /// Create. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTrackChallengeInfo>> CreateUserTrackChallengeAsync(UserTrackChallengeInfo usertrackchallenge)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "usertrackchallenges";
            // The challenge model is serialized whole as the JSON body, with no id in the path.
            request.AddJsonBody(usertrackchallenge);
            return this.Sdk.ExecuteAsync<ItemResult<UserTrackChallengeInfo>>(request);
        }
        
        /// <summary>
        /// Replace. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTrackChallengeInfo>> UpdateUserTrackChallengeAsync(System.Guid user_track_challenge_id, UserTrackChallengeInfo usertrackchallenge)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "usertrackchallenges/{user_track_challenge_id}";
            // The path id chooses the row to replace and the body holds the full replacement
            // model.
            request.AddUrlSegment("user_track_challenge_id", user_track_challenge_id.ToString());
            request.AddJsonBody(usertrackchallenge);
            return this.Sdk.ExecuteAsync<ItemResult<UserTrackChallengeInfo>>(request);
        }
        
        /// <summary>
        /// Delete. License required: [User Target]
        /// </summary>
        public Task<ActionResult> DeleteUserTrackChallengeAsync(System.Guid user_track_challenge_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "usertrackchallenges/{user_track_challenge_id}";
            // Only the path id is sent, and the result is an ActionResult with no model attached.
            request.AddUrlSegment("user_track_challenge_id", user_track_challenge_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
