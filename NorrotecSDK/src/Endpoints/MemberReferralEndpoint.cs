/*
 * Wraps the member-referral REST resource. It lists referrals for the calling user, by filters, or
 * by an incentive program user, an invitation or a user, and it can fetch one referral by id or
 * create one. Each method builds a single request and returns the unawaited Sdk.ExecuteAsync task.
 * Lookups by id use path segments, while Find and GetForSelfAsync pass optional ids as query
 * values. There is no update or delete call here.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class MemberReferralEndpoint : EndpointBase
    {
        /// <summary>
        /// No user id is passed, so which referrals the "for_self" path returns is not set by
        /// anything in this request. Only the optional incentive_program_user_id narrows it from
        /// this side.
        /// </summary>
        public Task<ListResult<MemberReferralInfo>> GetForSelfAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? incentive_program_user_id = null)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "memberreferrals/for_self";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            // The nullable Guid goes to AddParameter as the raw object, not through ToString() as
            // the path-segment ids do, so its rendering is left to the request library.
            req.AddParameter("incentive_program_user_id", incentive_program_user_id);

            return Sdk.ExecuteAsync<ListResult<MemberReferralInfo>>(req);
        }

        public MemberReferralEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<MemberReferralInfo>> GetMemberReferralAsync(Guid member_referral_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "memberreferrals/{member_referral_id}";

            req.AddUrlSegment("member_referral_id", member_referral_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<MemberReferralInfo>>(req);
        }

        /// <summary>
        /// Find combines all three optional ids as query values alongside the paging options. This
        /// is the filtered alternative to the three by_* methods below, which each take one
        /// required id in the path.
        /// </summary>
        public Task<ListResult<MemberReferralInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? incentive_program_user_id = null, Guid? incentive_program_invitation_id = null, Guid? user_id_referee = null)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "memberreferrals";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("incentive_program_user_id", incentive_program_user_id);
            req.AddParameter("incentive_program_invitation_id", incentive_program_invitation_id);
            req.AddParameter("user_id_referee", user_id_referee);

            return Sdk.ExecuteAsync<ListResult<MemberReferralInfo>>(req);
        }

        /// <summary>
        /// The required incentive program user id fills the path, which is unlike the optional
        /// query value of the same name in Find. Paging and ordering are still sent as query
        /// values.
        /// </summary>
        public Task<ListResult<MemberReferralInfo>> GetMemberReferralByIncentiveProgramUserAsync(Guid incentive_program_user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "memberreferrals/by_incentiveprogramuser/{incentive_program_user_id}";

            req.AddUrlSegment("incentive_program_user_id", incentive_program_user_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<MemberReferralInfo>>(req);
        }

        /// <summary>
        /// The invitation id selects the list through the path, and there is no keyword filter.
        /// </summary>
        public Task<ListResult<MemberReferralInfo>> GetMemberReferralByIncentiveProgramInvitationAsync(Guid incentive_program_invitation_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "memberreferrals/by_incentiveprograminvitation/{incentive_program_invitation_id}";

            req.AddUrlSegment("incentive_program_invitation_id", incentive_program_invitation_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<MemberReferralInfo>>(req);
        }

        /// <summary>
        /// The user id goes in the path. With defaults, the query sends skip 0, take 10, an empty
        /// order_by and descending false.
        /// </summary>
        public Task<ListResult<MemberReferralInfo>> GetMemberReferralByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "memberreferrals/by_user/{user_id}";

            req.AddUrlSegment("user_id", user_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<MemberReferralInfo>>(req);
        }

        /// <summary>
        /// A POST with the referral serialized as the JSON body. The reply wraps a
        /// MemberReferralInfo in an ItemResult.
        /// </summary>
        public Task<ItemResult<MemberReferralInfo>> CreateMemberReferralAsync(MemberReferralInfo memberreferral)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "memberreferrals";

            req.AddJsonBody(memberreferral);

            return Sdk.ExecuteAsync<ItemResult<MemberReferralInfo>>(req);
        }
    }
}
