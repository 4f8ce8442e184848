/*
 * Wraps the challenge routes under protocol/challenge. StartChallengeAsync takes a
 * track_challenge_id, while the status, complete and claim calls take a user_track_challenge_id,
 * so callers must pass the matching kind of id to each. Each method fills one path segment or none
 * and returns the unawaited task from Sdk.ExecuteAsync.
 */
using RestSharp;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models.Responses;

namespace Norrotec.SDK.Endpoints {
    public class ProtocolChallengeEndpoint: EndpointBase {

        public ProtocolChallengeEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<UserTrackChallenge>> StartChallengeAsync(Guid track_challenge_id) {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/challenge/start/{track_challenge_id}";
            // AddUrlSegment replaces the {track_challenge_id} placeholder with the Guid's
            // hyphenated text.
            request.AddUrlSegment("track_challenge_id", track_challenge_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackChallenge>>(request);
        }

        /// <summary>
        /// The status result pairs the challenge with a UserSelf, whereas claim and complete pair
        /// it with a UserSlim.
        /// </summary>
        public Task<ItemResult<UserTrackChallenge, UserSelf>> GetUserTrackChallengeAsync(Guid user_track_challenge_id) {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/challenge/status/{user_track_challenge_id}";
            request.AddUrlSegment("user_track_challenge_id", user_track_challenge_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackChallenge, UserSelf>>(request);
        }
        /// <summary>
        /// No path segment or parameters are added, so the route alone selects the data.
        /// </summary>
        public Task<ItemResult<AvailableChallengesResponse, UserSelf>> GetAvailableChallengesAsync() {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/challenge/available";
            return Sdk.ExecuteAsync<ItemResult<AvailableChallengesResponse, UserSelf>>(request);
        }
        /// <summary>
        /// Claim and complete post to separate routes with the same shape, differing only in the
        /// action word in the path.
        /// </summary>
        public Task<ItemResult<UserTrackChallenge, UserSlim>> ClaimRewardAsync(Guid user_track_challenge_id) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/challenge/claim/{user_track_challenge_id}";
            request.AddUrlSegment("user_track_challenge_id", user_track_challenge_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackChallenge, UserSlim>>(request);
        }
        public Task<ItemResult<UserTrackChallenge, UserSlim>> CompleteChallengeAsync(Guid user_track_challenge_id) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/challenge/complete/{user_track_challenge_id}";
            request.AddUrlSegment("user_track_challenge_id", user_track_challenge_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackChallenge, UserSlim>>(request);
        }
    }
}
