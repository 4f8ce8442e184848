/*
 * Wraps the brandinvites resource. Each method builds a new RestRequestEx with a verb and a
 * relative path, fills path placeholders from Guid arguments, and adds paging and filter query
 * parameters or a BrandInviteInfo JSON body. It then returns the typed task from Sdk.ExecuteAsync.
 * Single records are read, updated or deleted by id. Lists come either from Find, which takes
 * optional brand and claiming-user filters, or from the by_brand and by_user paths, which put one
 * id in the path. Create and update both send and receive BrandInviteInfo.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class BrandInviteEndpoint : EndpointBase
    {

        /// <summary>
        /// Passes the NorrotecSDK instance to EndpointBase, which is where the Sdk member used by
        /// each method comes from.
        /// </summary>
        public BrandInviteEndpoint(NorrotecSDK api) : base(api)
        {
        }
		
        /// <summary>
        /// Gets the brand invite info
        /// </summary>
        public Task<ItemResult<BrandInviteInfo>> GetBrandInviteAsync(System.Guid brand_invite_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandinvites/{brand_invite_id}";
            request.AddUrlSegment("brand_invite_id", brand_invite_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<BrandInviteInfo>>(request);
        }
		
        /// <summary>
        /// Finds brand invites based on keyword
        /// </summary>
        public Task<ListResult<BrandInviteInfo>> Find(int skip = 0,int take = 10,string keyword = "",string order_by = "",bool descending = false,System.Guid? brand_id = null,System.Guid? user_id_claimed = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandinvites";
		
            // Paging, sort and keyword values are always sent, defaults included. brand_id and
            // user_id_claimed are the only filters, passed as nullable Guid parameters.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("brand_id", brand_id);
            request.AddParameter("user_id_claimed", user_id_claimed);
            return Sdk.ExecuteAsync<ListResult<BrandInviteInfo>>(request);
        }
		
        /// <summary>
        /// Gets brand invite records by brand
        /// </summary>
        public Task<ListResult<BrandInviteInfo>> GetBrandInviteByBrandAsync(System.Guid brand_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandinvites/by_brand/{brand_id}";
            // The brand id moves into the path here, so unlike Find this lookup has no keyword and
            // no second filter.
            request.AddUrlSegment("brand_id", brand_id.ToString());
			
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandInviteInfo>>(request);
        }
		
        /// <summary>
        /// Gets brand invite records by user
        /// </summary>
        public Task<ListResult<BrandInviteInfo>> GetBrandInviteByUserAsync(System.Guid user_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandinvites/by_user/{user_id}";
            // Uses the same paging parameters as the by-brand lookup, with the user id placed in
            // the by_user path.
            request.AddUrlSegment("user_id", user_id.ToString());
			
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandInviteInfo>>(request);
        }
		
        /// <summary>
        /// Create a new instance of brand invite record
        /// </summary>
        public Task<ItemResult<BrandInviteInfo>> CreateBrandInviteAsync(BrandInviteInfo brandinvite)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "brandinvites";
			
            // No id goes in the path; the whole BrandInviteInfo is serialized as JSON and posted
            // to the collection path.
            request.AddJsonBody(brandinvite);
            return Sdk.ExecuteAsync<ItemResult<BrandInviteInfo>>(request);
        }
		
        /// <summary>
        /// Updates the existing brand invite record
        /// </summary>
        public Task<ItemResult<BrandInviteInfo>> UpdateBrandInviteAsync(System.Guid brand_invite_id ,BrandInviteInfo brandinvite)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "brandinvites/{brand_invite_id}";
            // The id comes from the path argument, and any id inside the body is sent unchanged;
            // nothing here checks that the two agree.
            request.AddUrlSegment("brand_invite_id", brand_invite_id.ToString());
			
            request.AddJsonBody(brandinvite);
            return Sdk.ExecuteAsync<ItemResult<BrandInviteInfo>>(request);
        }
		
        /// <summary>
        /// Deletres a brand invite record
        /// </summary>
        public Task<ActionResult> DeleteBrandInviteAsync(System.Guid brand_invite_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "brandinvites/{brand_invite_id}";
            // Only the path identifies the record, and the reply is an ActionResult with no item.
            request.AddUrlSegment("brand_invite_id", brand_invite_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
		
    }
}
