/*
 * Wraps the member referral point routes of a REST service. Each public method builds one
 * RestSharp request with an HTTP verb and a resource path under memberreferralpoints. Any {…}
 * placeholder in that path is filled by name from a Guid argument, and query values or a JSON body
 * are added. The method then returns the Task from Sdk.ExecuteAsync, typed to the expected result.
 * The class keeps no state between calls; the constructor only hands the NorrotecSDK instance to
 * EndpointBase. No method awaits, so results and faults come back through the returned Task unless
 * ExecuteAsync throws before returning it.
 */
using Norrotec.SDK.Annotations;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    ///<summary>
    ///Offer::MemberReferralPointEndpoint based on EndpointBase
    ///</summary>
    public class MemberReferralPointEndpoint : EndpointBase
    {

        /// <summary>
        /// find_admin
        /// </summary>
        /// <param name="incentive_program_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="keyword"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="referral_approval_statuses"></param>
        /// <param name="referral_point_purpose"></param>
        /// <returns></returns>
        public Task<ListResult<MemberReferralPointInfo>> FindAdmin(Guid incentive_program_id, int skip = default(int), int take = 10, string keyword = "", string order_by = "", bool descending = false, string referral_approval_statuses = default(string), ReferralPointPurpose? referral_point_purpose = default(ReferralPointPurpose?))
        {
            // The {incentive_program_id} placeholder in the resource path is replaced by the URL
            // segment of the same name added below. Guid.ToString() gives the hyphenated
            // 36-character form, so the path becomes memberreferralpoints/<guid>/admin.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "memberreferralpoints/{incentive_program_id}/admin";
            request.AddUrlSegment("incentive_program_id", incentive_program_id.ToString());
            // Every filter goes into the query string of this GET. Nothing here checks ranges, so
            // a negative skip or a take of 0 reaches the server unchanged. With the defaults the
            // request carries skip 0, take 10, descending false, and empty order_by and keyword.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // referral_approval_statuses is a single string, null by default, and
            // referral_point_purpose is a nullable enum. Both are added even when null; this
            // method does not drop absent values itself.
            request.AddParameter("referral_approval_statuses", referral_approval_statuses);
            request.AddParameter("referral_point_purpose", referral_point_purpose);
            return Sdk.ExecuteAsync<ListResult<MemberReferralPointInfo>>(request);
        }

        /// <summary>
        /// GetForSelfAsync
        /// </summary>
        /// <param name="member_referral_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MemberReferralPointInfo>> GetForSelfAsync(Guid member_referral_id, int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // The member_referral_id sits in the path before for_self. GetAllForSelfAsync uses the
            // same route without that id, and the two methods differ only in this segment.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "memberreferralpoints/{member_referral_id}/for_self";
            request.AddUrlSegment("member_referral_id", member_referral_id.ToString());
            // Paging and ordering use the same defaults as the other list methods here: skip 0,
            // take 10, empty order_by, descending false.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MemberReferralPointInfo>>(request);
        }

        /// <summary>
        /// get_for_joining
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MemberReferralPointInfo>> GetForJoiningAsync(int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // This route has no id and no path placeholder. The fixed word getforjoining is
            // written without the underscore used by for_self and by_memberreferral, so the
            // literal has to match the server route exactly.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "memberreferralpoints/getforjoining";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MemberReferralPointInfo>>(request);
        }

        /// <summary>
        /// updatestatus
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Task<ActionResult> UpdateStatusAsync(MemberReferralPointStatusInput input)
        {
            // This PUT sends only the input object serialised as JSON; the path carries no id. The
            // typed result is an ActionResult rather than an ItemResult, so no record model comes
            // back from this call.
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "memberreferralpoints/status";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// get_all_for_self
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MemberReferralPointInfo>> GetAllForSelfAsync(int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // The path is the same for_self route used by GetForSelfAsync, but with no id segment
            // in front of it. Only paging and ordering are sent as query values.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "memberreferralpoints/for_self";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MemberReferralPointInfo>>(request);
        }
        /// <summary>
        /// Stores nothing in this class. The NorrotecSDK instance is passed to EndpointBase, and
        /// the methods reach the service only through Sdk.ExecuteAsync.
        /// </summary>
        public MemberReferralPointEndpoint(NorrotecSDK api) : base(api){ }

        /// <summary>
        /// get
        /// </summary>
        /// <param name="member_referral_point_id"></param>
        /// <returns></returns>
        public Task<ItemResult<MemberReferralPointInfo>> GetMemberReferralPointAsync(Guid member_referral_point_id)
        {
            // A single-record read: the result is an ItemResult, where the list methods return
            // ListResult. The id fills the {member_referral_point_id} placeholder by name.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "memberreferralpoints/{member_referral_point_id}";
            request.AddUrlSegment("member_referral_point_id", member_referral_point_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MemberReferralPointInfo>>(request);
        }

        /// <summary>
        /// find
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="keyword"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="member_referral_id"></param>
        /// <param name="user_track_id"></param>
        /// <returns></returns>
        public Task<ListResult<MemberReferralPointInfo>> Find(int skip = default(int), int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? member_referral_id = default(Guid?), Guid? user_track_id = default(Guid?))
        {
            // member_referral_id and user_track_id are optional filters that default to null and
            // are added to the query even then. The same filtering by one id is offered with the
            // id in the path by GetMemberReferralPointByMemberReferralAsync and
            // GetMemberReferralPointByUserTrackAsync.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "memberreferralpoints";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("member_referral_id", member_referral_id);
            request.AddParameter("user_track_id", user_track_id);
            return Sdk.ExecuteAsync<ListResult<MemberReferralPointInfo>>(request);
        }

        /// <summary>
        /// get_member_referral_point_by_memberreferral
        /// </summary>
        /// <param name="member_referral_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MemberReferralPointInfo>> GetMemberReferralPointByMemberReferralAsync(Guid member_referral_id, int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // Here the member referral id is part of the path, so it cannot be left out as it can
            // in Find. Paging values are sent the same way as in the other list methods.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "memberreferralpoints/by_memberreferral/{member_referral_id}";
            request.AddUrlSegment("member_referral_id", member_referral_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MemberReferralPointInfo>>(request);
        }

        /// <summary>
        /// get_member_referral_point_by_usertrack
        /// </summary>
        /// <param name="user_track_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MemberReferralPointInfo>> GetMemberReferralPointByUserTrackAsync(Guid user_track_id, int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // Same shape as the by_memberreferral lookup, but keyed by a user track id under the
            // by_usertrack route.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "memberreferralpoints/by_usertrack/{user_track_id}";
            request.AddUrlSegment("user_track_id", user_track_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MemberReferralPointInfo>>(request);
        }

        /// <summary>
        /// create_member_referral_point
        /// </summary>
        /// <param name="memberreferralpoint"></param>
        /// <returns></returns>
        public Task<ItemResult<MemberReferralPointInfo>> CreateMemberReferralPointAsync(MemberReferralPointInfo memberreferralpoint)
        {
            // A POST to the collection path with the whole MemberReferralPointInfo serialised as
            // JSON. The typed result is an ItemResult of the same model, so the record as returned
            // by the server can be read back from it.
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "memberreferralpoints";
            request.AddJsonBody(memberreferralpoint);
            return Sdk.ExecuteAsync<ItemResult<MemberReferralPointInfo>>(request);
        }
    }
}
