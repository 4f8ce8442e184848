/*
 * Wraps the track-challenge REST resource as typed asynchronous calls. Each method builds one
 * RestRequestEx with an HTTP verb and a resource template, fills the path tokens, adds query
 * values or a JSON body, and returns the task from Sdk.ExecuteAsync without awaiting it.
 * Single-record calls yield an ItemResult, listings yield a ListResult, and delete yields an
 * ActionResult. The methods keep no state of their own beyond the Sdk they send through, so they
 * can be called in any order.
 */
using System;
using System.Threading.Tasks;

using Norrotec.SDK.Models;

using RestSharp;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// A path token such as {track_challenge_id} must match the name given to AddUrlSegment
    /// exactly, or RestSharp does not substitute the id. Guid.ToString() gives the hyphenated
    /// 8-4-4-4-12 form, so the path reads trackchallenges/ followed by 36 characters. Find filters
    /// by an optional track_id query value, while GetTrackChallengeByTrackAsync puts the track id
    /// in the path and offers no keyword.
    /// </summary>
    public class TrackChallengeEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the SDK instance to EndpointBase, and every request method here sends through
        /// Sdk. Create and update serialize the given model with AddJsonBody; update also carries
        /// the id in the path, and both parts travel in the same PUT.
        /// </summary>
        public TrackChallengeEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// HTTP GET trackchallenges/{track_challenge_id}
        /// </summary>
        public Task<ItemResult<TrackChallengeInfo>> GetTrackChallengeAsync(Guid track_challenge_id)
            => Sdk.ExecuteAsync<ItemResult<TrackChallengeInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "trackchallenges/{track_challenge_id}"
            }
            .AddUrlSegment("track_challenge_id", track_challenge_id.ToString())
            );

        /// <summary>
        /// HTTP GET trackchallenges
        /// </summary>
        public Task<ListResult<TrackChallengeInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? track_id = null)
            => Sdk.ExecuteAsync<ListResult<TrackChallengeInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "trackchallenges"
            }
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            .AddParameter("keyword", keyword)
            .AddParameter("track_id", track_id)
            );

        /// <summary>
        /// HTTP GET trackchallenges/by_track/{track_id}
        /// </summary>
        public Task<ListResult<TrackChallengeInfo>> GetTrackChallengeByTrackAsync(
            Guid track_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
            => Sdk.ExecuteAsync<ListResult<TrackChallengeInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "trackchallenges/by_track/{track_id}"
            }
            .AddUrlSegment("track_id", track_id.ToString())
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            );

        /// <summary>
        /// HTTP POST trackchallenges
        /// </summary>
        public Task<ItemResult<TrackChallengeInfo>> CreateTrackChallengeAsync(TrackChallengeInfo trackchallenge)
            => Sdk.ExecuteAsync<ItemResult<TrackChallengeInfo>>(new RestRequestEx(Method.POST)
            {
                Resource = "trackchallenges"
            }
            .AddJsonBody(trackchallenge)
            );

        /// <summary>
        /// HTTP PUT trackchallenges/{track_challenge_id}
        /// </summary>
        public Task<ItemResult<TrackChallengeInfo>> UpdateTrackChallengeAsync(Guid track_challenge_id, TrackChallengeInfo trackchallenge)
            => Sdk.ExecuteAsync<ItemResult<TrackChallengeInfo>>(new RestRequestEx(Method.PUT)
            {
                Resource = "trackchallenges/{track_challenge_id}"
            }
            .AddUrlSegment("track_challenge_id", track_challenge_id.ToString())
            .AddJsonBody(trackchallenge)
            );

        /// <summary>
        /// HTTP DELETE trackchallenges/{track_challenge_id}
        /// </summary>
        public Task<ActionResult> DeleteTrackChallengeAsync(Guid track_challenge_id)
            => Sdk.ExecuteAsync<ActionResult>(new RestRequestEx(Method.DELETE)
            {
                Resource = "trackchallenges/{track_challenge_id}"
            }
            .AddUrlSegment("track_challenge_id", track_challenge_id.ToString())
            );

    }
}
