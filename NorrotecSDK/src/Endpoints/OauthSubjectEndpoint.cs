/*
 * Exposes get, per-user list, create, update and delete calls for OAuth subject records over REST.
 * Each method assembles its own RestRequestEx, substitutes path placeholders, adds parameters or a
 * JSON body, and returns the task from Sdk.ExecuteAsync directly. Awaiting, error handling and
 * deserialisation therefore happen in that call or in the caller. The methods share no state and
 * need no call order.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class OauthSubjectEndpoint : EndpointBase
    {
        public OauthSubjectEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<OauthSubjectInfo>> GetOauthSubjectAsync(Guid oauth_subject_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "oauthsubjects/{oauth_subject_id}";
            request.AddUrlSegment("oauth_subject_id", oauth_subject_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<OauthSubjectInfo>>(request);
        }
        /// <summary>
        /// Lists the subjects for one user. user_id fills the path, and skip, take, order_by and
        /// descending follow as parameters with defaults of 0, 10, empty and false. They are sent
        /// unchecked.
        /// </summary>
        public Task<ListResult<OauthSubjectInfo>> GetOauthSubjectByUserAsync(Guid user_id,int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "oauthsubjects/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<OauthSubjectInfo>>(request);
        }
        public Task<ItemResult<OauthSubjectInfo>> CreateOauthSubjectAsync(OauthSubjectInfo oauthsubject)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "oauthsubjects";
            request.AddJsonBody(oauthsubject);
            return Sdk.ExecuteAsync<ItemResult<OauthSubjectInfo>>(request);
        }
        /// <summary>
        /// This uses the same path as get and delete, but with PUT and a JSON body. Nothing here
        /// compares the path id with the body.
        /// </summary>
        public Task<ItemResult<OauthSubjectInfo>> UpdateOauthSubjectAsync(Guid oauth_subject_id,OauthSubjectInfo oauthsubject)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "oauthsubjects/{oauth_subject_id}";
            request.AddUrlSegment("oauth_subject_id", oauth_subject_id.ToString());
            request.AddJsonBody(oauthsubject);
            return Sdk.ExecuteAsync<ItemResult<OauthSubjectInfo>>(request);
        }
        /// <summary>
        /// Success or failure is read as an ActionResult rather than the record.
        /// </summary>
        public Task<ActionResult> DeleteOauthSubjectAsync(Guid oauth_subject_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "oauthsubjects/{oauth_subject_id}";
            request.AddUrlSegment("oauth_subject_id", oauth_subject_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
