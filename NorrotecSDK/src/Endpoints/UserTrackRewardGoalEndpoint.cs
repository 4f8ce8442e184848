/*
 * Sends requests to the "usertrackrewardgoals" routes: read one goal by id, list goals by user or
 * by track reward, and create, update or delete a goal. Each method builds one RestRequestEx,
 * fills path placeholders and either query values or a JSON body, and returns Sdk.ExecuteAsync's
 * task typed as ItemResult, ListResult or ActionResult. The SDK instance passed to the constructor
 * is the only state shared by the calls.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// UsersTrackRewardGoals
    /// </summary>
    public class UserTrackRewardGoalEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes api to EndpointBase, whose inherited Sdk every method here uses to send its
        /// request.
        /// </summary>
        public UserTrackRewardGoalEndpoint(NorrotecSDK api)
            : base(api)
        {
        }

        /// <summary>
        /// Get UserTrackRewardGoal
        /// </summary>
        /// <param name="user_track_reward_goal_id">UserTrackRewardGoal Id</param>
        public Task<ItemResult<UserTrackRewardGoalInfo>> GetUserTrackRewardGoalAsync(
            Guid user_track_reward_goal_id)
        {
            var request = new RestRequestEx();
            // Update and delete share this path. The verb chosen in the RestRequestEx constructor
            // is what turns the same URL into a read, a replacement or a removal.
            request.Resource = "usertrackrewardgoals/{user_track_reward_goal_id}";
            request.AddUrlSegment("user_track_reward_goal_id", user_track_reward_goal_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardGoalInfo>>(request);
        }

        /// <summary>
        /// Get UserTrackRewardGoals By User
        /// </summary>
        /// <param name="user_id">User Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<UserTrackRewardGoalInfo>> GetUserTrackRewardGoalByUserAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            request.Resource = "usertrackrewardgoals/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            // Example: skip 10 and take 5 add skip=10 and take=5 to the query, next to the user id
            // in the path. order_by is added even when left empty.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardGoalInfo>>(request);
        }

        /// <summary>
        /// Get UserTrackRewardGoals By TrackReward
        /// </summary>
        /// <param name="track_reward_id">TrackReward Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<UserTrackRewardGoalInfo>> GetUserTrackRewardGoalByTrackRewardAsync(
            Guid track_reward_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            request.Resource = "usertrackrewardgoals/by_trackreward/{track_reward_id}";
            // The track reward id fills the path. Neither list call in this class accepts a
            // keyword or status filter.
            request.AddUrlSegment("track_reward_id", track_reward_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardGoalInfo>>(request);
        }

        /// <summary>
        /// Register User Track Reward Goal
        /// </summary>
        /// <param name="usertrackrewardgoal">UserTrackRewardGoal data</param>
        public Task<ItemResult<UserTrackRewardGoalInfo>> CreateUserTrackRewardGoalAsync(
            UserTrackRewardGoalInfo usertrackrewardgoal)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "usertrackrewardgoals";
            // The goal object is serialized whole as the JSON body of the POST.
            request.AddJsonBody(usertrackrewardgoal);
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardGoalInfo>>(request);
        }

        /// <summary>
        /// Update User Track Reward Goal
        /// </summary>
        /// <param name="user_track_reward_goal_id">UserTrackRewardGoal Id</param>
        /// <param name="usertrackrewardgoal">UserTrackRewardGoal data</param>
        public Task<ItemResult<UserTrackRewardGoalInfo>> UpdateUserTrackRewardGoalAsync(
            Guid user_track_reward_goal_id,
            UserTrackRewardGoalInfo usertrackrewardgoal)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "usertrackrewardgoals/{user_track_reward_goal_id}";
            // The id in the path comes from the first argument, independent of anything inside the
            // body object.
            request.AddUrlSegment("user_track_reward_goal_id", user_track_reward_goal_id.ToString());
            request.AddJsonBody(usertrackrewardgoal);
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardGoalInfo>>(request);
        }

        /// <summary>
        /// Delete User Track Reward Goal
        /// </summary>
        /// <param name="user_track_reward_goal_id">UserTrackRewardGoal Id</param>
        public Task<ActionResult> DeleteUserTrackRewardGoalAsync(
            Guid user_track_reward_goal_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            // Only the path id identifies the goal to remove, and the reply carries no record.
            request.Resource = "usertrackrewardgoals/{user_track_reward_goal_id}";
            request.AddUrlSegment("user_track_reward_goal_id", user_track_reward_goal_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
