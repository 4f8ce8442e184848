using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// RewardGroup Endpoint 
    /// </summary>
    public class RewardGroupEndpoint : EndpointBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="api"></param>
        public RewardGroupEndpoint(NorrotecSDK api) : base(api)
        {
        }
        
        /// <summary>
        /// Returns a single item by id.
        /// </summary>
        /// <returns>ItemResult&lt;RewardGroupInfo&gt;.</returns>
        public Task<ItemResult<RewardGroupInfo>> GetRewardGroupAsync(Guid reward_group_id)
        {
            // The id is written into the path with Guid.ToString(), which gives the hyphenated
            // 36-character form.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "rewardgroups/{reward_group_id}";
            request.AddUrlSegment("reward_group_id", reward_group_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<RewardGroupInfo>>(request);
        }
        
        /// <summary>
        /// Returns a paged list of details based on criteria match.
        /// </summary>
        /// <param name="skip">The skip.</param>
        /// <returns>ListResult&lt;RewardGroupInfo&gt;.</returns>
        public Task<ListResult<RewardGroupInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "",
            bool descending = false)
        {
            // This uses the same paging parameters as the other Find methods. The defaults ask for
            // the first ten items in unspecified order.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "rewardgroups";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<RewardGroupInfo>>(request);
        }
        
        /// <summary>
        /// Creates a new item.
        /// </summary>
        /// <param name="rewardgroup">The input details.</param>
        /// <returns>ItemResult&lt;RewardGroupInfo&gt;.</returns>
        public Task<ItemResult<RewardGroupInfo>> CreateRewardGroupAsync(RewardGroupInfo rewardgroup)
        {
            // Create posts to the collection route. Update, priority and delete instead address a
            // single id under that route.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "rewardgroups";
            request.AddJsonBody(rewardgroup);
            return Sdk.ExecuteAsync<ItemResult<RewardGroupInfo>>(request);
        }
        
        /// <summary>
        /// Updates an exisitng item.
        /// </summary>
        /// <param name="rewardgroup">The input details.</param>
        /// <returns>ItemResult&lt;RewardGroupInfo&gt;.</returns>
        public Task<ItemResult<RewardGroupInfo>> UpdateRewardGroupAsync(Guid reward_group_id, RewardGroupInfo rewardgroup)
        {
            // The id is taken from the route, separate from the body, so the item updated is the
            // one named in the path.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "rewardgroups/{reward_group_id}";
            request.AddUrlSegment("reward_group_id", reward_group_id.ToString());
            request.AddJsonBody(rewardgroup);
            return Sdk.ExecuteAsync<ItemResult<RewardGroupInfo>>(request);
        }
                
        /// <summary>
        /// Update the priority of an existing item.
        /// </summary>
        /// <param name="priority">The new priority.</param>
        /// <returns>ActionResult.</returns>
        public Task<ActionResult> UpdateRewardGroupPriorityAsync(Guid reward_group_id, int priority)
        {
            // The priority goes in the path, not in a body. With priority = 3 the path ends in
            // "/update_priority/3", and negative values keep their minus sign.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "rewardgroups/{reward_group_id}/update_priority/{priority}";
            request.AddUrlSegment("reward_group_id", reward_group_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Deletes an existing item.
        /// </summary>
        /// <param name="reward_group_id">The id of the item to be deleted.</param>
        /// <returns>ActionResult.</returns>
        public Task<ActionResult> DeleteRewardGroupAsync(Guid reward_group_id)
        {
            // Delete sends no body. Only the id in the route picks the item.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "rewardgroups/{reward_group_id}";
            request.AddUrlSegment("reward_group_id", reward_group_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
