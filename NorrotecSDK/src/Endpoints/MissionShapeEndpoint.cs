/*
 * Wraps the missionshapes REST resource. It offers get, update and delete by shape Guid, create by
 * POST, a paged listing under one mission, and Find, a collection search with a keyword and an
 * optional mission filter. Each method builds a new RestRequestEx and fills a path placeholder,
 * query values or a JSON body. It then returns the inherited Sdk.ExecuteAsync task typed to the
 * expected wrapper.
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
    public class MissionShapeEndpoint : EndpointBase
    {
        public MissionShapeEndpoint(NorrotecSDK api) : base(api)
        {
        }
	
        public Task<ItemResult<MissionShapeInfo>> GetMissionShapeAsync(Guid mission_shape_id)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "missionshapes/{mission_shape_id}";
            request.AddUrlSegment("mission_shape_id", mission_shape_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<MissionShapeInfo>>(request);
        }
        
		
		/// <summary>
		/// Unlike GetMissionShapeByMissionAsync, the mission filter here is an optional query
		/// parameter on the bare collection path rather than part of the URL.
		/// </summary>
		public Task<ListResult<MissionShapeInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? mission_id = null)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "missionshapes";
            // Paging, sort and keyword values are added even at their defaults, so every call
            // carries them.
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			// The nullable mission_id is added whether or not it holds a value.
			request.AddParameter("mission_id", mission_id);
			
            return Sdk.ExecuteAsync<ListResult<MissionShapeInfo>>(request);
        }
		
        public Task<ListResult<MissionShapeInfo>> GetMissionShapeByMissionAsync(Guid mission_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // Here the mission Guid is a required path segment, by_mission/{mission_id}, and no
            // keyword is sent.
            request.Resource = "missionshapes/by_mission/{mission_id}";
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<MissionShapeInfo>>(request);
        }
		

        public Task<ItemResult<MissionShapeInfo>> CreateMissionShapeAsync(MissionShapeInfo missionshape)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "missionshapes";
			
            // The shape object is serialized as the JSON body of the POST.
            request.AddJsonBody(missionshape);			
			
            return Sdk.ExecuteAsync<ItemResult<MissionShapeInfo>>(request);
        }

        public Task<ItemResult<MissionShapeInfo>> UpdateMissionShapeAsync(Guid mission_shape_id, MissionShapeInfo missionshape)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "missionshapes/{mission_shape_id}";
            // The URL id and the body are set separately and are not compared here.
            request.AddUrlSegment("mission_shape_id", mission_shape_id.ToString());
            request.AddJsonBody(missionshape);			

            return Sdk.ExecuteAsync<ItemResult<MissionShapeInfo>>(request);
        }

        public Task<ActionResult> DeleteMissionShapeAsync(Guid mission_shape_id)
        {
        	
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "missionshapes/{mission_shape_id}";
            request.AddUrlSegment("mission_shape_id", mission_shape_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
