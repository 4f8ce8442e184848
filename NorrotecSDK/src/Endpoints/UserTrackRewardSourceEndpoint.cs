/*
 * Client for the usertrackrewardsources resource: get, create, replace and delete one record by
 * id, plus six paged lists, each filtered by a different related record whose id goes in the path.
 * The six list methods share one pattern: a GET on usertrackrewardsources/by_<kind>/{id}, the id
 * filled in with AddUrlSegment, then skip, take, order_by and descending added as parameters. Each
 * call builds its own RestRequestEx and returns Sdk.ExecuteAsync's task unawaited, and nothing is
 * shared between calls. This endpoint offers no unfiltered or keyword search. Callers must pick
 * the list that matches the kind of id they hold.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class UserTrackRewardSourceEndpoint : EndpointBase
    {
        /// <summary>
        /// Gives the SDK instance to EndpointBase. The class holds no fields.
        /// </summary>
        public UserTrackRewardSourceEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Gets a specified UserTrackRewardSource
        /// </summary>
        public Task<ItemResult<UserTrackRewardSourceInfo>> GetUserTrackRewardSourceAsync(Guid user_track_reward_source_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "usertrackrewardsources/{user_track_reward_source_id}";
            // The segment name must match the {user_track_reward_source_id} placeholder letter for
            // letter, or the id is not substituted into the path.
            request.AddUrlSegment("user_track_reward_source_id", user_track_reward_source_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardSourceInfo>>(request);
        }

        /// <summary>
        /// Query all UserTrackRewardSources by UserTrack
        /// </summary>
        public Task<ListResult<UserTrackRewardSourceInfo>> GetUserTrackRewardSourceByUserTrackAsync(Guid user_track_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // Lists the records tied to one user track. The track id fills {user_track_id}, and
            // the four paging and sorting parameters follow.
            request.Resource = "usertrackrewardsources/by_usertrack/{user_track_id}";
            request.AddUrlSegment("user_track_id", user_track_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            // All four parameters are added on every call. With the defaults the request asks for
            // the first 10 records with descending false.
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSourceInfo>>(request);
        }


        /// <summary>
        /// Query all UserTrackRewardSources by UserTrackReward
        /// </summary>
        public Task<ListResult<UserTrackRewardSourceInfo>> GetUserTrackRewardSourceByUserTrackRewardAsync(Guid user_track_reward_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // Filters by reward instead of track. The path segment by_usertrackreward and the
            // placeholder {user_track_reward_id} must stay in step.
            request.Resource = "usertrackrewardsources/by_usertrackreward/{user_track_reward_id}";
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSourceInfo>>(request);
        }


        /// <summary>
        /// Query all UserTrackRewardSources by MissionResponse
        /// </summary>
        public Task<ListResult<UserTrackRewardSourceInfo>> GetUserTrackRewardSourceByMissionResponseAsync(Guid mission_response_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // Filters by mission response. The path word and the placeholder name differ from the
            // other lists, but the paging defaults of skip 0 and take 10 are the same.
            request.Resource = "usertrackrewardsources/by_missionresponse/{mission_response_id}";
            request.AddUrlSegment("mission_response_id", mission_response_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSourceInfo>>(request);
        }


        /// <summary>
        /// Query all UserTrackRewardSources by UserOperationRedeemedOffer
        /// </summary>
        public Task<ListResult<UserTrackRewardSourceInfo>> GetUserTrackRewardSourceByUserOperationRedeemedOfferAsync(Guid user_operation_redeemed_offer_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // Filters by redeemed offer. Because this resource string is long, keep the
            // placeholder name identical to the AddUrlSegment name on the next line.
            request.Resource = "usertrackrewardsources/by_useroperationredeemedoffer/{user_operation_redeemed_offer_id}";
            request.AddUrlSegment("user_operation_redeemed_offer_id", user_operation_redeemed_offer_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSourceInfo>>(request);
        }


        /// <summary>
        /// Query all UserTrackRewardSources by UserTrackAdjustment
        /// </summary>
        public Task<ListResult<UserTrackRewardSourceInfo>> GetUserTrackRewardSourceByUserTrackAdjustmentAsync(Guid user_track_adjustment_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // Filters by adjustment. For example, skip 10 with take 10 asks for the second ten
            // records of that adjustment.
            request.Resource = "usertrackrewardsources/by_usertrackadjustment/{user_track_adjustment_id}";
            request.AddUrlSegment("user_track_adjustment_id", user_track_adjustment_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSourceInfo>>(request);
        }


        /// <summary>
        /// Query all UserTrackRewardSources by MemberReferralPoint
        /// </summary>
        public Task<ListResult<UserTrackRewardSourceInfo>> GetUserTrackRewardSourceByMemberReferralPointAsync(Guid member_referral_point_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // Filters by referral point, with the id substituted into {member_referral_point_id}.
            request.Resource = "usertrackrewardsources/by_memberreferralpoint/{member_referral_point_id}";
            request.AddUrlSegment("member_referral_point_id", member_referral_point_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSourceInfo>>(request);
        }


        /// <summary>
        /// Query all UserTrackRewardSources by PartnerResponse
        /// </summary>
        public Task<ListResult<UserTrackRewardSourceInfo>> GetUserTrackRewardSourceByPartnerResponseAsync(Guid partner_response_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // Filters by partner response. This is the last of the six lists, and its body matches
            // the others line for line.
            request.Resource = "usertrackrewardsources/by_partnerresponse/{partner_response_id}";
            request.AddUrlSegment("partner_response_id", partner_response_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackRewardSourceInfo>>(request);
        }


        /// <summary>
        /// Create a new UserTrackRewardSource.
        /// </summary>
        public Task<ItemResult<UserTrackRewardSourceInfo>> CreateUserTrackRewardSourceAsync(UserTrackRewardSourceInfo usertrackrewardsource)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "usertrackrewardsources";
            // The whole object is serialized as the JSON body, with no id in the path.
            request.AddJsonBody(usertrackrewardsource);
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardSourceInfo>>(request);
        }

        /// <summary>
        /// Update UserTrackRewardSource.
        /// </summary>
        public Task<ItemResult<UserTrackRewardSourceInfo>> UpdateUserTrackRewardSourceAsync(Guid user_track_reward_source_id, UserTrackRewardSourceInfo usertrackrewardsource)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "usertrackrewardsources/{user_track_reward_source_id}";
            // The path id selects the record to replace, and the JSON body gives its new contents.
            request.AddUrlSegment("user_track_reward_source_id",user_track_reward_source_id.ToString());
            request.AddJsonBody(usertrackrewardsource);
            return Sdk.ExecuteAsync<ItemResult<UserTrackRewardSourceInfo>>(request);
        }

        /// <summary>
        /// Delete UserTrackRewardSource.
        /// </summary>
        public Task<ActionResult> DeleteUserTrackRewardSourceAsync(Guid user_track_reward_source_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "usertrackrewardsources/{user_track_reward_source_id}";
            request.AddUrlSegment("user_track_reward_source_id",user_track_reward_source_id.ToString());
            // Deleting decodes into ActionResult rather than an item.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
