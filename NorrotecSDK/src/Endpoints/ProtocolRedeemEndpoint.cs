using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Protocol Redeem API methods for Tasks that use the Param2 redeem workflow
    /// </summary>
    public class ProtocolRedeemEndpoint : EndpointBase
    {
        public ProtocolRedeemEndpoint(NorrotecSDK api) : base(api) { }
        /// <summary>
        /// Search composite rewards and include user-specific data for the rewards such as available and maximum redeemable
        /// </summary>
        /// <param name="reward_category">Category to return or null to get all</param>
        /// <param name="reward_sort">Control the sorting</param>
        /// <param name="keyword">Limit to rewards having a string in the search text</param>
        /// <param name="points">Filters for rewards greater than or equal to the the number of points provided</param>
        /// <returns>the rewards which can be redeemed as a group</returns>
        public Task<ListResult<CompositeTrackReward>> GetCompositeRewardsAsync(RewardCategory? reward_category = null, TrackRewardSort? reward_sort = null, string keyword = "", int? points = null, LimitationOperator? limitation_operator = null)
        {
            // RestRequestEx is used for this search; nulls and empty strings are passed to
            // AddParameter unchanged, so how absent filters reach the query string is decided by
            // that type, not here.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/redeem/rewards/composite/search";
            // The parameter order here does not match the method signature, which is harmless
            // because the server reads query parameters by name.
            request.AddParameter("reward_sort", reward_sort);
            request.AddParameter("keyword", keyword);
            request.AddParameter("reward_category", reward_category);
            request.AddParameter("points", points);
            // The limitation_operator governs how points is compared; the doc comment's "greater
            // than or equal" describes only one possible operator value.
            request.AddParameter("limitation_operator", limitation_operator);

            return Sdk.ExecuteAsync<ListResult<CompositeTrackReward>>(request);
        }
        /// <summary>
        /// Search for rewards using multiple filters and sort/pagination
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <param name="track_id">filter to the rewards related to a track by id</param>
        /// <param name="asset_id_photo">filter to the rewards showing an image with an asset id</param>
        /// <param name="reward_category">filter to the rewards with a RewardCategory</param>
        /// <returns></returns>
        public Task<ListResult<TrackReward>> RewardSearch(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? track_id = null, Guid? asset_id_photo = null, int? reward_category = null, Guid? reward_group_id = null, int? points = null, LimitationOperator? limitation_operator = null)
        {
            // Defaults of skip 0 and take 10 return the first page of ten rows; for page n of size
            // 10, pass skip = n * 10.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/redeem/rewards/search";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("track_id", track_id);
            request.AddParameter("asset_id_photo", asset_id_photo);
            // The reward_category is a raw int here, while GetCompositeRewardsAsync takes the
            // RewardCategory enum, so callers must convert the enum themselves.
            request.AddParameter("reward_category", reward_category);
            request.AddParameter("reward_group_id", reward_group_id);
            request.AddParameter("points", points);
            request.AddParameter("limitation_operator", limitation_operator);

            return Sdk.ExecuteAsync<ListResult<TrackReward>>(request);
        }

        public Task<ItemResult<TrackReward>> GetRewardForUser(Guid track_reward_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The {track_reward_id} placeholder must match the AddUrlSegment name exactly, or the
            // literal braces are sent in the path.
            request.Resource = "protocol/redeem/rewards/{track_reward_id}/for_user";
            // Guid.ToString() uses the default hyphenated "D" format, which is what the route
            // receives.
            request.AddUrlSegment("track_reward_id", track_reward_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<TrackReward>>(request);
        }

        /// <summary>
        /// Request a reward
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Task<ItemResult<UserSlim, string, InteractionResultDetail>> RequestRewardAsync(RewardInput input)
        {
            // Unlike the GET methods, this uses a plain RestRequest; AddJsonBody serializes the
            // input as the POST body.
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/redeem/rewards/request";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<UserSlim, string, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Gets search results for the user's redeemed rewards
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<UserTrackRewardSlim>> GetUserRewardsAsync(RewardStatus? status = null, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/redeem/user_rewards/search";
            // A null status is handed to AddParameter like any other value, with the intent of
            // returning rewards in every status.
            request.AddParameter("status", status);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSlim>>(request);
        }

        /// <summary>
        /// Gets a user reward by id
        /// </summary>
        /// <param name="user_track_reward_id"></param>
        /// <returns></returns>
        public Task<ItemResult<UserTrackRewardSlim>> GetUserRewardAsync(Guid user_track_reward_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/redeem/user_rewards/{user_track_reward_id}";
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardSlim>>(request);
        }
        /// <summary>
        /// Creates a new goal for a user.  If a user already has an existing goal, completes the current goal and creates the new one.
        /// </summary>
        /// <param name="input">Object that contains the information on the goal to create.</param>
        /// <returns></returns>
        public Task<ItemResult<UserTrackRewardGoal, TrackReward>> CreateGoalAsync(RewardGoalInput input)
        {
            var request = new RestRequest(Method.POST);
            // Per the summary, posting a new goal completes any existing goal first, so calling
            // this is not idempotent and replaces the current goal.
            request.Resource = "protocol/redeem/creategoal";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardGoal, TrackReward>>(request);
        }

        /// <summary>
        /// Deletes a goal from a user
        /// </summary>
        /// <param name="user_track_reward_goal_id"></param>
        /// <returns></returns>
        public Task<ActionResult> DeleteGoalAsync(Guid user_track_reward_goal_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            // The goal id travels in the path of a DELETE, so no body is attached.
            request.Resource = "protocol/redeem/deletegoal/{user_track_reward_goal_id}";
            request.AddUrlSegment("user_track_reward_goal_id", user_track_reward_goal_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Gets the current goal for a user
        /// </summary>
        /// <returns></returns>
        public Task<ItemResult<UserTrackRewardGoal, TrackReward>> GetGoalForUserAsync()
        {
            var request = new RestRequestEx(Method.GET);
            // No id is sent; the server identifies the user from the authorization that the SDK
            // adds to each request.
            request.Resource = "protocol/redeem/getgoalforuser";

            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardGoal, TrackReward>>(request);
        }


        /// <summary>
        /// Start a media verification instance by UserTrackRewardId
        /// </summary>
        /// <param name="user_track_reward_id"></param>
        /// <returns></returns>
        public Task<ItemResult<UserTrackRewardSlim>> VerifyStartAsync(Guid user_track_reward_id)
        {
            // This is the first half of a two-step flow; the same user_track_reward_id must be
            // passed to VerifyCompleteAsync afterwards.
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/redeem/verify_start/{user_track_reward_id}";
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardSlim>>(request);
        }
        /// <summary>
        /// Complete a media verification instance with the user supplied CAPTCHA response
        /// </summary>
        /// <param name="user_track_reward_id"></param>
        /// <param name="input"></param>
        /// <returns>this user</returns>
        public Task<ItemResult<UserSlim, string, InteractionResultDetail>> VerifyCompleteAsync(Guid user_track_reward_id, VerifyCompleteInput input)
        {
            // The same id goes both in the path and, through the input, the CAPTCHA answer in the
            // body; both are needed to finish the instance begun by VerifyStartAsync.
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/redeem/verify_complete/{user_track_reward_id}";
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<UserSlim, string, InteractionResultDetail>>(request);
        }
    }
}
