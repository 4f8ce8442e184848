/*
 * Wraps the brand cluster invite REST resource. Each public method builds a new RestRequestEx with
 * an HTTP verb and a relative path under brandclusterinvites. It fills in path placeholders, query
 * parameters or a JSON body from its arguments, then returns the task from Sdk.ExecuteAsync, typed
 * to the expected response shape. The class declares no fields, so the only thing its calls share
 * is the Sdk instance reached through the base class. No method depends on another having run
 * first.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Every method starts from its own local RestRequestEx, so one call's parameters never carry
    /// into the next.
    /// </summary>
    public class BrandClusterInviteEndpoint : EndpointBase
    {
        /// <summary>
        /// Resend invitation email to invitee
        /// </summary>
        public Task<ActionResult> ResendEmailInviteAsync(PanelResendEmailInviteInput input)
        {
            // POST with no path placeholders, where the caller's input object is the entire
            // payload, serialized as the JSON body just below.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "brandclusterinvites/resend_invites";
			
            request.AddJsonBody(input);
            // The task from Sdk.ExecuteAsync is returned without being awaited, so waiting, error
            // handling and reading the ActionResult are left to the caller.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
		
        /// <summary>
        /// This will claim user to certain brand cluster after user confirmed via email invite.
        /// </summary>
        public Task<ItemResult<UINotificationMessage>> ClaimInviteAsync(string invite_token)
        {
            var request = new RestRequestEx(Method.POST);
            // AddUrlSegment swaps {invite_token} for the caller's string, so a token abc123 gives
            // brandclusterinvites/claim/abc123. No JSON body is attached, so the path token is the
            // only argument this call passes.
            request.Resource = "brandclusterinvites/claim/{invite_token}";
            request.AddUrlSegment("invite_token", invite_token);
			
            return Sdk.ExecuteAsync<ItemResult<UINotificationMessage>>(request);
        }
		
        /// <summary>
        /// Send an invite to join a brand cluster. 
        /// </summary>
        public Task<ItemResult<BrandClusterInvite>> CreateBrandClusterInviteAsync(Models.Requests.BrandClusterInviteInput brandclusterinvite)
        {
            // Sends a Models.Requests.BrandClusterInviteInput but reads back a BrandClusterInvite.
            // The update call instead sends and receives BrandClusterInviteInfo, so the request
            // and response types differ here.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "brandclusterinvites";
			
            request.AddJsonBody(brandclusterinvite);
            return Sdk.ExecuteAsync<ItemResult<BrandClusterInvite>>(request);
        }

        /// <summary>
        /// Hands the NorrotecSDK instance to EndpointBase; the Sdk member that every method sends
        /// through is inherited from there.
        /// </summary>
        public BrandClusterInviteEndpoint(NorrotecSDK api) : base(api)
        {
        }
		
        /// <summary>
        /// Gets the brand cluster invite info
        /// </summary>
        public Task<ItemResult<BrandClusterInviteInfo>> GetBrandClusterInviteAsync(System.Guid brand_cluster_invite_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandclusterinvites/{brand_cluster_invite_id}";
            // Guid.ToString() yields the hyphenated 36-character form, e.g.
            // 0f8fad5b-d9cb-469f-a165-70867728950e, so the resource becomes
            // brandclusterinvites/0f8fad5b-d9cb-469f-a165-70867728950e.
            request.AddUrlSegment("brand_cluster_invite_id", brand_cluster_invite_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<BrandClusterInviteInfo>>(request);
        }
		
        /// <summary>
        /// Finds brand cluster invites based on keyword
        /// </summary>
        public Task<ListResult<BrandClusterInviteInfo>> Find(int skip = 0,int take = 10,string keyword = "",string order_by = "",bool descending = false,System.Guid? brand_cluster_id = null,System.Guid? invitee_user_id = null,System.Guid? claimed_by_user_id = null,System.Guid? invited_by_user_id = null)
        {
            // Every argument is added unconditionally, so a bare Find() still sends skip 0, take
            // 10, an empty keyword and order_by, and descending false. On a GET, RestSharp carries
            // these as query-string parameters.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandclusterinvites";
		
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Unlike the by_* lookups, which take one id in the path, Find sends each Guid filter
            // as its own query parameter, so a caller can supply several in one call.
            request.AddParameter("brand_cluster_id", brand_cluster_id);
            request.AddParameter("invitee_user_id", invitee_user_id);
            request.AddParameter("claimed_by_user_id", claimed_by_user_id);
            request.AddParameter("invited_by_user_id", invited_by_user_id);
            return Sdk.ExecuteAsync<ListResult<BrandClusterInviteInfo>>(request);
        }
		
        /// <summary>
        /// Gets brand cluster invites for brand cluster
        /// </summary>
        public Task<ListResult<BrandClusterInviteInfo>> GetBrandClusterInviteByClusterAsync(System.Guid brand_cluster_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandclusterinvites/by_cluster/{brand_cluster_id}";
            // Keyed by cluster id in the path and carrying the same four paging parameters as
            // Find, but with no keyword or other filter.
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());
			
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandClusterInviteInfo>>(request);
        }
		
        /// <summary>
        /// Gets brand cluster invites for invitee
        /// </summary>
        public Task<ListResult<BrandClusterInviteInfo>> GetBrandClusterInviteByInviteeAsync(System.Guid user_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            // The three user lookups share the user_id placeholder. Only the by_invitee,
            // by_claimedby or by_invitedby segment picks which relation is queried, so a wrong
            // segment still compiles and runs but asks for a different relation.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandclusterinvites/by_invitee/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
			
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandClusterInviteInfo>>(request);
        }
		
        /// <summary>
        /// Gets brand cluster invites claimed by user
        /// </summary>
        public Task<ListResult<BrandClusterInviteInfo>> GetBrandClusterInviteByClaimedByAsync(System.Guid user_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandclusterinvites/by_claimedby/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
			
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandClusterInviteInfo>>(request);
        }
		
        /// <summary>
        /// Gets brand cluster invites for invited by user
        /// </summary>
        public Task<ListResult<BrandClusterInviteInfo>> GetBrandClusterInviteByInvitedByAsync(System.Guid user_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandclusterinvites/by_invitedby/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
			
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandClusterInviteInfo>>(request);
        }
		
        /// <summary>
        /// Updates the existing brand cluster invite record
        /// </summary>
        public Task<ItemResult<BrandClusterInviteInfo>> UpdateBrandClusterInviteAsync(System.Guid brand_cluster_invite_id ,BrandClusterInviteInfo brandclusterinvite)
        {
            // The id goes in the path and the whole BrandClusterInviteInfo in the body; nothing
            // here compares that id with any id inside the body.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "brandclusterinvites/{brand_cluster_invite_id}";
            request.AddUrlSegment("brand_cluster_invite_id", brand_cluster_invite_id.ToString());
			
            request.AddJsonBody(brandclusterinvite);
            return Sdk.ExecuteAsync<ItemResult<BrandClusterInviteInfo>>(request);
        }
		
        /// <summary>
        /// Deletres a brand cluster invite record
        /// </summary>
        public Task<ActionResult> DeleteBrandClusterInviteAsync(System.Guid brand_cluster_invite_id)
        {
            // Only the path identifies the record, and the reply is an ActionResult rather than
            // the deleted item.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "brandclusterinvites/{brand_cluster_invite_id}";
            request.AddUrlSegment("brand_cluster_invite_id", brand_cluster_invite_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
		
    }
}
