/*
 * Wraps the externalaudienceredemptiondetails REST resource. Get, update and delete are keyed by
 * the detail's Guid, create POSTs to the collection, and three paged listings filter by a parent
 * redemption, a user or a user track reward. Every method builds a fresh RestRequestEx, fills a
 * path placeholder from a Guid with AddUrlSegment, and adds query values or a JSON body. It
 * returns the task from the inherited Sdk.ExecuteAsync unawaited. The three listings differ only
 * in the by_ path segment and placeholder name, and their paging arguments are sent the same way.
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
    public class ExternalAudienceRedemptionDetailEndpoint : EndpointBase
    {
        /// <summary>
        /// Hands the SDK object to EndpointBase, whose Sdk member runs every request built here.
        /// </summary>
        public ExternalAudienceRedemptionDetailEndpoint(NorrotecSDK api) : base(api)
        {
        }
	
        public Task<ItemResult<ExternalAudienceRedemptionDetailInfo>> GetExternalAudienceRedemptionDetailAsync(Guid external_audience_redemption_detail_id)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "externalaudienceredemptiondetails/{external_audience_redemption_detail_id}";
            // The segment name must equal the text inside the braces in Resource, otherwise that
            // placeholder is not replaced.
            request.AddUrlSegment("external_audience_redemption_detail_id", external_audience_redemption_detail_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<ExternalAudienceRedemptionDetailInfo>>(request);
        }
        
		
        public Task<ListResult<ExternalAudienceRedemptionDetailInfo>> GetExternalAudienceRedemptionDetailByExternalAudienceRedemptionAsync(Guid external_audience_redemption_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // Lists details under one redemption: the parent Guid fills
            // by_externalaudienceredemption/{external_audience_redemption_id}, while skip, take,
            // order_by and descending follow as query parameters.
            request.Resource = "externalaudienceredemptiondetails/by_externalaudienceredemption/{external_audience_redemption_id}";
            request.AddUrlSegment("external_audience_redemption_id", external_audience_redemption_id.ToString());
            // All four paging values are added even at their defaults, so a bare call sends
            // skip=0, take=10, an empty order_by and descending false.
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<ExternalAudienceRedemptionDetailInfo>>(request);
        }
		
        public Task<ListResult<ExternalAudienceRedemptionDetailInfo>> GetExternalAudienceRedemptionDetailByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // Same listing shape keyed by user; only the by_user segment and the placeholder name
            // change.
            request.Resource = "externalaudienceredemptiondetails/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<ExternalAudienceRedemptionDetailInfo>>(request);
        }
		
        public Task<ListResult<ExternalAudienceRedemptionDetailInfo>> GetExternalAudienceRedemptionDetailByUserTrackRewardAsync(Guid user_track_reward_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // Keyed by a user track reward id, which is a different Guid from the detail's own id
            // used by get, update and delete.
            request.Resource = "externalaudienceredemptiondetails/by_usertrackreward/{user_track_reward_id}";
            request.AddUrlSegment("user_track_reward_id", user_track_reward_id.ToString());
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<ExternalAudienceRedemptionDetailInfo>>(request);
        }
		

        public Task<ItemResult<ExternalAudienceRedemptionDetailInfo>> CreateExternalAudienceRedemptionDetailAsync(ExternalAudienceRedemptionDetailInfo externalaudienceredemptiondetail)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "externalaudienceredemptiondetails";
			
            // Serialized as the JSON body of a POST to the bare collection path; no id goes in the
            // URL.
            request.AddJsonBody(externalaudienceredemptiondetail);			
			
            return Sdk.ExecuteAsync<ItemResult<ExternalAudienceRedemptionDetailInfo>>(request);
        }

        public Task<ItemResult<ExternalAudienceRedemptionDetailInfo>> UpdateExternalAudienceRedemptionDetailAsync(Guid external_audience_redemption_detail_id, ExternalAudienceRedemptionDetailInfo externalaudienceredemptiondetail)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "externalaudienceredemptiondetails/{external_audience_redemption_detail_id}";
            // The path id and the body are set independently and are not compared here.
            request.AddUrlSegment("external_audience_redemption_detail_id", external_audience_redemption_detail_id.ToString());
            request.AddJsonBody(externalaudienceredemptiondetail);			

            return Sdk.ExecuteAsync<ItemResult<ExternalAudienceRedemptionDetailInfo>>(request);
        }

        public Task<ActionResult> DeleteExternalAudienceRedemptionDetailAsync(Guid external_audience_redemption_detail_id)
        {
        	
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "externalaudienceredemptiondetails/{external_audience_redemption_detail_id}";
            request.AddUrlSegment("external_audience_redemption_detail_id", external_audience_redemption_detail_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
