/*
 * Wraps the externalaudienceredemptions REST resource. Get, update and delete go by the
 * redemption's Guid, create POSTs to the collection, and paged listings run under an external
 * audience, a user or a track reward. Each call builds its own RestRequestEx, swaps a Guid into
 * one path placeholder, and adds query values or a JSON body. It returns the inherited
 * Sdk.ExecuteAsync task typed to ItemResult, ListResult or ActionResult. Instances keep no
 * per-request state, so calls may be made in any order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serialization.Json;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ExternalAudienceRedemptionEndpoint : EndpointBase
    {
        public ExternalAudienceRedemptionEndpoint(NorrotecSDK api) : base(api)
        {
        }
	
        public Task<ItemResult<ExternalAudienceRedemptionInfo>> GetExternalAudienceRedemptionAsync(Guid external_audience_redemption_id)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "externalaudienceredemptions/{external_audience_redemption_id}";
            // The Guid is written in its default hyphenated form into the
            // {external_audience_redemption_id} placeholder.
            request.AddUrlSegment("external_audience_redemption_id", external_audience_redemption_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<ExternalAudienceRedemptionInfo>>(request);
        }
        
		
        public Task<ListResult<ExternalAudienceRedemptionInfo>> GetExternalAudienceRedemptionByExternalAudienceAsync(Guid external_audience_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // The parent audience Guid fills the by_externalaudience path, and the answer is typed
            // as a ListResult rather than a single item.
            request.Resource = "externalaudienceredemptions/by_externalaudience/{external_audience_id}";
            request.AddUrlSegment("external_audience_id", external_audience_id.ToString());
            // Paging and sort go as GET query parameters with defaults included. For example,
            // skip=30 and take=10 are sent alongside an empty order_by and descending false.
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<ExternalAudienceRedemptionInfo>>(request);
        }
		
        public Task<ListResult<ExternalAudienceRedemptionInfo>> GetExternalAudienceRedemptionByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // Same listing keyed by user; only the path segment and the placeholder name differ.
            request.Resource = "externalaudienceredemptions/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<ExternalAudienceRedemptionInfo>>(request);
        }
		
        public Task<ListResult<ExternalAudienceRedemptionInfo>> GetExternalAudienceRedemptionByTrackRewardAsync(Guid track_reward_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // Keyed by a track reward Guid. The path is by_trackreward here, whereas the
            // redemption detail endpoint uses by_usertrackreward.
            request.Resource = "externalaudienceredemptions/by_trackreward/{track_reward_id}";
            request.AddUrlSegment("track_reward_id", track_reward_id.ToString());
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<ExternalAudienceRedemptionInfo>>(request);
        }
		

        public Task<ItemResult<ExternalAudienceRedemptionInfo>> CreateExternalAudienceRedemptionAsync(ExternalAudienceRedemptionInfo externalaudienceredemption)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "externalaudienceredemptions";
			
            // The whole ExternalAudienceRedemptionInfo becomes the JSON body; nothing is added to
            // the path for create.
            request.AddJsonBody(externalaudienceredemption);			
			
            return Sdk.ExecuteAsync<ItemResult<ExternalAudienceRedemptionInfo>>(request);
        }

        public Task<ItemResult<ExternalAudienceRedemptionInfo>> UpdateExternalAudienceRedemptionAsync(Guid external_audience_redemption_id, ExternalAudienceRedemptionInfo externalaudienceredemption)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "externalaudienceredemptions/{external_audience_redemption_id}";
            // The path id chooses the URL, while the body is serialized separately; the two ids
            // are not compared here.
            request.AddUrlSegment("external_audience_redemption_id", external_audience_redemption_id.ToString());
            request.AddJsonBody(externalaudienceredemption);			

            return Sdk.ExecuteAsync<ItemResult<ExternalAudienceRedemptionInfo>>(request);
        }

        public Task<ActionResult> DeleteExternalAudienceRedemptionAsync(Guid external_audience_redemption_id)
        {
        	
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "externalaudienceredemptions/{external_audience_redemption_id}";
            // Delete is typed to the ActionResult wrapper, so no redemption object comes back.
            request.AddUrlSegment("external_audience_redemption_id", external_audience_redemption_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
