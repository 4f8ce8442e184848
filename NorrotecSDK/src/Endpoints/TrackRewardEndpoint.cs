/*
 * Maps the trackrewards REST resource onto typed asynchronous calls. Each method builds one
 * RestRequestEx with a verb and a resource template, substitutes path tokens through
 * AddUrlSegment, and adds paging and filter values through AddParameter or a model through
 * AddJsonBody. It then returns the Sdk.ExecuteAsync task without awaiting it. Two admin queries
 * return CompositeTrackReward or TrackReward lists. The other calls return TrackRewardInfo items
 * or lists, or an ActionResult for priority changes and deletes. The calls share no state besides
 * Sdk, so none depends on another having run first.
 */
using System;
using System.Threading.Tasks;

using Norrotec.SDK.Models;

using RestSharp;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Rewards can be reached by id, by free search through Find, or by a single parent placed in
    /// the path: a track, a photo asset or a reward group. Each path-scoped listing keeps skip,
    /// take, order_by and descending but drops keyword and the other filters. For example,
    /// GetTrackRewardByPhotoAsync(id, skip: 20) requests trackrewards/by_photo/&lt;id&gt; with
    /// skip=20 and take=10.
    /// </summary>
    public class TrackRewardEndpoint : EndpointBase
    {

        /// <summary>
        /// Sends no skip or take, so this call offers no paging. The three filters are nullable or
        /// defaulted and are passed as given, with reward_category and reward_sort supplied as enum
        /// values. The order of the AddParameter calls differs from the signature order; each value
        /// is attached under its own name.
        /// </summary>
        public Task<ListResult<CompositeTrackReward>> GetCompositeRewardsForAdminAsync(
                    RewardCategory? reward_category = null,
                    TrackRewardSort? reward_sort = null,
                    string keyword = ""
                )
                    => Sdk.ExecuteAsync<ListResult<CompositeTrackReward>>(new RestRequestEx(Method.GET)
                    {
                        Resource = "trackrewards/composite/for_admin"
                    }.
                        AddParameter("reward_sort", reward_sort).
                        AddParameter("keyword", keyword).
                        AddParameter("reward_category", reward_category)
                    );
        /// <summary>
        /// Unlike Find, adds a reward_category filter, typed here as a plain nullable int rather
        /// than the RewardCategory enum used by GetCompositeRewardsForAdminAsync. The response list
        /// holds TrackReward instead of TrackRewardInfo. All nine values are attached to the GET by
        /// name. With only the defaults, the call asks for skip=0 and take=10 and passes the
        /// nullable filters as null.
        /// </summary>
        public Task<ListResult<TrackReward>> SearchForAdmin(
                   int skip = 0,
                   int take = 10,
                   string keyword = "",
                   string order_by = "",
                   bool descending = false,
                   Guid? track_id = null,
                   Guid? asset_id_photo = null,
                   int? reward_category = null,
                   Guid? reward_group_id = null
               )
                   => Sdk.ExecuteAsync<ListResult<TrackReward>>(new RestRequestEx(Method.GET)
                   {
                       Resource = "trackrewards/search/for_admin"
                   }
                   .AddParameter("skip", skip)
                   .AddParameter("take", take)
                   .AddParameter("order_by", order_by)
                   .AddParameter("descending", descending)
                   .AddParameter("keyword", keyword)
                   .AddParameter("track_id", track_id)
                   .AddParameter("asset_id_photo", asset_id_photo)
                   .AddParameter("reward_category", reward_category)
                   .AddParameter("reward_group_id", reward_group_id)
                   );
        /// <summary>
        /// Hands the SDK instance to EndpointBase; it is declared after the two admin queries, and
        /// member order has no effect. UpdateTrackRewardPriorityAsync puts both the id and the
        /// priority in the path, so priority 5 yields trackrewards/&lt;id&gt;/update_priority/5,
        /// posted with no body. UpdateTrackRewardAsync sends the id in the path alongside the
        /// JSON-serialized model.
        /// </summary>
        public TrackRewardEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// HTTP GET trackrewards/{track_reward_id}
        /// </summary>
        public Task<ItemResult<TrackRewardInfo>> GetTrackRewardAsync(Guid track_reward_id)
            => Sdk.ExecuteAsync<ItemResult<TrackRewardInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "trackrewards/{track_reward_id}"
            }
            .AddUrlSegment("track_reward_id", track_reward_id.ToString())
            );

        /// <summary>
        /// HTTP GET trackrewards
        /// </summary>
        public Task<ListResult<TrackRewardInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? track_id = null,
            Guid? asset_id_photo = null,
            Guid? reward_group_id = null)
            => Sdk.ExecuteAsync<ListResult<TrackRewardInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "trackrewards"
            }
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            .AddParameter("keyword", keyword)
            .AddParameter("track_id", track_id)
            .AddParameter("asset_id_photo", asset_id_photo)
            .AddParameter("reward_group_id", reward_group_id)
            );

        /// <summary>
        /// HTTP GET trackrewards/by_track/{track_id}
        /// </summary>
        public Task<ListResult<TrackRewardInfo>> GetTrackRewardByTrackAsync(
            Guid track_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
            => Sdk.ExecuteAsync<ListResult<TrackRewardInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "trackrewards/by_track/{track_id}"
            }
            .AddUrlSegment("track_id", track_id.ToString())
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            );

        /// <summary>
        /// HTTP GET trackrewards/by_photo/{asset_id}
        /// </summary>
        public Task<ListResult<TrackRewardInfo>> GetTrackRewardByPhotoAsync(
            Guid asset_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
            => Sdk.ExecuteAsync<ListResult<TrackRewardInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "trackrewards/by_photo/{asset_id}"
            }
            .AddUrlSegment("asset_id", asset_id.ToString())
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            );

        /// <summary>
        /// HTTP GET trackrewards/by_rewardgroupid/{reward_group_id}
        /// </summary>
        public Task<ListResult<TrackRewardInfo>> GetTrackRewardByRewardGroupIDAsync(
            Guid reward_group_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
            => Sdk.ExecuteAsync<ListResult<TrackRewardInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "trackrewards/by_rewardgroupid/{reward_group_id}"
            }
            .AddUrlSegment("reward_group_id", reward_group_id.ToString())
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            );

        /// <summary>
        /// HTTP POST trackrewards
        /// </summary>
        public Task<ItemResult<TrackRewardInfo>> CreateTrackRewardAsync(TrackRewardInfo trackreward)
            => Sdk.ExecuteAsync<ItemResult<TrackRewardInfo>>(new RestRequestEx(Method.POST)
            {
                Resource = "trackrewards"
            }
            .AddJsonBody(trackreward)
            );

        /// <summary>
        /// HTTP PUT trackrewards/{track_reward_id}
        /// </summary>
        public Task<ItemResult<TrackRewardInfo>> UpdateTrackRewardAsync(Guid track_reward_id, TrackRewardInfo trackreward)
            => Sdk.ExecuteAsync<ItemResult<TrackRewardInfo>>(new RestRequestEx(Method.PUT)
            {
                Resource = "trackrewards/{track_reward_id}"
            }
            .AddUrlSegment("track_reward_id", track_reward_id.ToString())
            .AddJsonBody(trackreward)
            );

        /// <summary>
        /// HTTP POST trackrewards/{track_reward_id}/update_priority/{priority}
        /// </summary>
        public Task<ActionResult> UpdateTrackRewardPriorityAsync(Guid track_reward_id, int priority)
            => Sdk.ExecuteAsync<ActionResult>(new RestRequestEx(Method.POST)
            {
                Resource = "trackrewards/{track_reward_id}/update_priority/{priority}"
            }
            .AddUrlSegment("track_reward_id", track_reward_id.ToString())
            .AddUrlSegment("priority", priority.ToString())
            );

        /// <summary>
        /// HTTP DELETE trackrewards/{track_reward_id}
        /// </summary>
        public Task<ActionResult> DeleteTrackRewardAsync(Guid track_reward_id)
            => Sdk.ExecuteAsync<ActionResult>(new RestRequestEx(Method.DELETE)
            {
                Resource = "trackrewards/{track_reward_id}"
            }
            .AddUrlSegment("track_reward_id", track_reward_id.ToString())
            );

    }
}
