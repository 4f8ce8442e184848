/*
 * Wraps the missionrelationships REST resource. It offers get and delete by relationship Guid,
 * plus two paged listings that look up relationships from either end, by parent mission or by
 * child mission. Every call builds a fresh RestRequestEx, swaps a Guid into a path placeholder and
 * adds paging query values where needed. It then returns the inherited Sdk.ExecuteAsync task typed
 * to the expected wrapper.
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
    public class MissionRelationshipEndpoint : EndpointBase
    {
        public MissionRelationshipEndpoint(NorrotecSDK api) : base(api)
        {
        }
	
        public Task<ItemResult<MissionRelationshipInfo>> GetMissionRelationshipAsync(Guid mission_relationship_id)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "missionrelationships/{mission_relationship_id}";
            // The relationship's own Guid fills the placeholder, in default hyphenated form.
            request.AddUrlSegment("mission_relationship_id", mission_relationship_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<MissionRelationshipInfo>>(request);
        }
        
		
        public Task<ListResult<MissionRelationshipInfo>> GetMissionRelationshipByParentMissionIDAsync(Guid mission_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // A mission Guid is sent as the parent side of the relationship. The child lookup uses
            // the same placeholder name; only the path segment differs.
            request.Resource = "missionrelationships/by_parentmissionid/{mission_id}";
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<MissionRelationshipInfo>>(request);
        }
		
        public Task<ListResult<MissionRelationshipInfo>> GetMissionRelationshipByChildMissionIDAsync(Guid mission_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            // Takes the same arguments as the parent lookup, but the by_childmissionid segment
            // selects the other end, so calling the wrong method queries the other side for the
            // same Guid.
            request.Resource = "missionrelationships/by_childmissionid/{mission_id}";
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<MissionRelationshipInfo>>(request);
        }
		

        public Task<ActionResult> DeleteMissionRelationshipAsync(Guid mission_relationship_id)
        {
        	
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "missionrelationships/{mission_relationship_id}";
            request.AddUrlSegment("mission_relationship_id", mission_relationship_id.ToString());
			
            // Typed to ActionResult only, so no relationship object is returned.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
