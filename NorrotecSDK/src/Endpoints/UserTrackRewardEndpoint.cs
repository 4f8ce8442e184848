/*
 * Wraps the REST routes under "usertrackrewards" as asynchronous client calls. Each method builds
 * a fresh RestRequestEx and sets a resource path. It then fills any {placeholder} in that path
 * with AddUrlSegment, adds query values with AddParameter or a JSON body with AddJsonBody, and
 * returns the task from Sdk.ExecuteAsync without awaiting it. The generic argument picks the
 * response shape: ItemResult for one record, ListResult for lists, ActionResult for commands that
 * return no record. Apart from the SDK instance handed to the constructor, no state is kept
 * between calls, so the methods can be called in any order.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class UserTrackRewardEndpoint : EndpointBase
    {    
        /// <summary>
        /// Posts the input as JSON to the approve route, and the result is only an ActionResult.
        /// ApproveAsync and RetryAsync take the same input type and differ only in route, so
        /// calling the wrong one still compiles.
        /// </summary>
        public Task<ActionResult> ApproveAsync(UserTrackRewardInput input)
        {
            // The POST verb is given to the constructor here, while the read methods below pass no
            // verb and so use RestRequestEx's default.
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "usertrackrewards/approve";
            // The whole input object becomes the request body, and this call sends no path or
            // query values.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }


        /// <summary>
        /// Identical to ApproveAsync except for the route "usertrackrewards/retry".
        /// </summary>
        public Task<ActionResult> RetryAsync(UserTrackRewardInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "usertrackrewards/retry";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Lists rewards through the filter route, and every argument becomes a query value.
        /// version is the only parameter with a non-empty default: leaving it out still sends
        /// version=2, so a caller needing a different value must pass one.
        /// </summary>
        public Task<ListResult<UserTrackRewardInfo>> FilterAsync(
            RewardStatus? status = null,
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            int? version = 2)
        {
            var request = new RestRequestEx();
            request.Resource = "usertrackrewards/filter";
            // status is added even when null, so how an absent status is encoded is left to
            // RestSharp and how it is read is left to the server.
            request.AddParameter("status", status);
            // Example: skip 20 and take 10 add skip=20 and take=10, which by the documented
            // meaning of these parameters asks for records 21 to 30. The defaults send skip=0 and
            // take=10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // order_by defaults to an empty string and is added anyway, so an empty value goes out
            // rather than no parameter.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The nullable version is added in the same unconditional way as status.
            request.AddParameter("version", version);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardInfo>>(request);
        }


        /// <summary>
        /// Takes the same query values as FilterAsync without version, but sends them to the
        /// filter_by_currentuser/for_admin route. The results are read as UserTrackRewardSlim
        /// instead of UserTrackRewardInfo. No user id is passed by this method.
        /// </summary>
        public Task<ListResult<UserTrackRewardSlim>> FilterByCurrentUserForAdminAsync(
            RewardStatus? status = null,
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            request.Resource = "usertrackrewards/filter_by_currentuser/for_admin";
            request.AddParameter("status", status);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSlim>>(request);
        }


        /// <summary>
        /// Fetches one record from the details/for_admin route as UserTrackRewardSlim.
        /// GetUserTrackRewardAsync below takes the same id on a different path and reads
        /// UserTrackRewardInfo.
        /// </summary>
        public Task<ItemResult<UserTrackRewardSlim>> GetDetailsForAdminAsync(
            Guid user_track_reward_id)
        {
            var request = new RestRequestEx();
            request.Resource = "usertrackrewards/details/for_admin/{user_track_reward_id}";
            // Guid.ToString() gives the 36-character hyphenated form, which replaces
            // {user_track_reward_id}. The segment name must match the placeholder exactly, or the
            // placeholder is not replaced.
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardSlim>>(request);
        }
        /// <summary>
        /// The constructor sits among the methods and passes api to EndpointBase. Every method here
        /// sends its request through the inherited Sdk.
        /// </summary>
        public UserTrackRewardEndpoint(NorrotecSDK api)
            : base(api)
        {
        }

        /// <summary>
        /// Get UserTrackReward
        /// </summary>
        /// <param name="user_track_reward_id">UserTrackReward Id</param>
        public Task<ItemResult<UserTrackRewardInfo>> GetUserTrackRewardAsync(
            Guid user_track_reward_id)
        {
            var request = new RestRequestEx();
            // Update and delete below use the same path shape. Only the verb given to
            // RestRequestEx decides whether the record is read, replaced or removed.
            request.Resource = "usertrackrewards/{user_track_reward_id}";
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardInfo>>(request);
        }

        /// <summary>
        /// Get UserTrackReward Find
        /// </summary>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="keyword">Search keyword</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        /// <param name="user_id">User Id</param>
        /// <param name="user_track_id">UserTrack Id</param>
        /// <param name="track_reward_id">TrackReward Id</param>
        /// <param name="user_id_operator">User Id Operator</param>
        public Task<ListResult<UserTrackRewardInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? user_id = null,
            Guid? user_track_id = null,
            Guid? track_reward_id = null,
            Guid? user_id_operator = null)
        {
            var request = new RestRequestEx();
            // The collection root is the same path that CreateUserTrackRewardAsync posts to. The
            // two requests are told apart only by verb.
            request.Resource = "usertrackrewards";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The four Guid? filters are added whether or not they are null, so any dropping of
            // null values is left to RestSharp and the server.
            request.AddParameter("user_id", user_id);
            request.AddParameter("user_track_id", user_track_id);
            request.AddParameter("track_reward_id", track_reward_id);
            request.AddParameter("user_id_operator", user_id_operator);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardInfo>>(request);
        }

        /// <summary>
        /// Get UserTrackRewards By User
        /// </summary>
        /// <param name="user_id">User Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<UserTrackRewardInfo>> GetUserTrackRewardByUserAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            // The user id goes in the path and the paging and sort values go on the query. Unlike
            // Find, this route takes no keyword.
            request.Resource = "usertrackrewards/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardInfo>>(request);
        }

        /// <summary>
        /// Get UserTrackReward By UserTrack
        /// </summary>
        /// <param name="user_track_id">UserTrack Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<UserTrackRewardInfo>> GetUserTrackRewardByUserTrackAsync(
            Guid user_track_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            // Same pattern with the user track id as the path value, so results are limited by the
            // server to that one user track.
            request.Resource = "usertrackrewards/by_usertrack/{user_track_id}";
            request.AddUrlSegment("user_track_id", user_track_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardInfo>>(request);
        }

        /// <summary>
        /// Get UserTrackReward By TrackReward
        /// </summary>
        /// <param name="track_reward_id">TrackReward Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<UserTrackRewardInfo>> GetUserTrackRewardByTrackRewardAsync(
            Guid track_reward_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            // The track reward id fills the path, and the paging and sort values mirror the other
            // list calls.
            request.Resource = "usertrackrewards/by_trackreward/{track_reward_id}";
            request.AddUrlSegment("track_reward_id", track_reward_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardInfo>>(request);
        }

        /// <summary>
        /// Get UserTrackRewards By User Operator
        /// </summary>
        /// <param name="user_id">User Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<UserTrackRewardInfo>> GetUserTrackRewardByUserOperatorAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            // This route uses the same placeholder name user_id as the by_user route, so only the
            // by_useroperator prefix tells the two requests apart.
            request.Resource = "usertrackrewards/by_useroperator/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardInfo>>(request);
        }

        /// <summary>
        /// Register User Track Reward
        /// </summary>
        /// <param name="usertrackreward">UserTrackReward data</param>
        public Task<ItemResult<UserTrackRewardInfo>> CreateUserTrackRewardAsync(
            UserTrackRewardInfo usertrackreward)
        {
            // Posts the record as JSON to the collection root and reads the reply as an ItemResult
            // of the same type.
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "usertrackrewards";
            request.AddJsonBody(usertrackreward);
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardInfo>>(request);
        }

        /// <summary>
        /// Update User Track Reward
        /// </summary>
        /// <param name="user_track_reward_id">UserTrackReward Id</param>
        /// <param name="usertrackreward">UserTrackReward data</param>
        public Task<ItemResult<UserTrackRewardInfo>> UpdateUserTrackRewardAsync(
            Guid user_track_reward_id,
            UserTrackRewardInfo usertrackreward)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            // The path id comes from the separate argument, not from the body object, and nothing
            // here compares it with any id that object holds.
            request.Resource = "usertrackrewards/{user_track_reward_id}";
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());
            request.AddJsonBody(usertrackreward);
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardInfo>>(request);
        }

        /// <summary>
        /// Delete User Track Reward
        /// </summary>
        /// <param name="user_track_reward_id">UserTrackReward Id</param>
        public Task<ActionResult> DeleteUserTrackRewardAsync(
            Guid user_track_reward_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            // DELETE carries no body, so the path id alone identifies the record, and the reply is
            // an ActionResult with no record.
            request.Resource = "usertrackrewards/{user_track_reward_id}";
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
