/*
 * Fetches one mission clean request with a GET to a v2 route. Both the brand id and the request id
 * are path placeholders, filled by name from their Guids. The Task from Sdk.ExecuteAsync is
 * returned without awaiting, and the constructor only passes the NorrotecSDK instance to
 * EndpointBase.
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
    ///MissionClean::MissionCleanRequestEndpoint based on EndpointBase
    ///</summary>
    public class MissionCleanRequestEndpoint : EndpointBase
    {

        public MissionCleanRequestEndpoint(NorrotecSDK api) : base(api){ }

        /// <summary>
        /// get
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="mission_clean_request_id"></param>
        /// <returns></returns>
        public Task<ItemResult<MissionCleanRequestInfo>> GetMissionCleanRequestAsync(Guid brand_id, Guid mission_clean_request_id)
        {
            // Both ids are required and have no defaults. Each becomes one path segment, giving
            // missioncleanrequests/v2/<brand guid>/<request guid>.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "missioncleanrequests/v2/{brand_id}/{mission_clean_request_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_clean_request_id", mission_clean_request_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MissionCleanRequestInfo>>(request);
        }
    }
}
