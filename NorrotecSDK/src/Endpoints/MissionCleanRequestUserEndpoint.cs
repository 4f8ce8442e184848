/*
 * Reads, creates, updates and deletes mission clean request user records through v2 routes that
 * always start with a brand id in the path. Each method builds one RestSharp request and fills its
 * placeholders by name from Guids. Create and update add the model as a JSON body. Each method
 * returns the Task from Sdk.ExecuteAsync without awaiting it. No state is shared between calls,
 * and the constructor only hands the NorrotecSDK instance to EndpointBase.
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
    ///MissionClean::MissionCleanRequestUserEndpoint based on EndpointBase
    ///</summary>
    public class MissionCleanRequestUserEndpoint : EndpointBase
    {

        public MissionCleanRequestUserEndpoint(NorrotecSDK api) : base(api){ }

        /// <summary>
        /// get
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="mission_clean_request_user_id"></param>
        /// <returns></returns>
        public Task<ItemResult<MissionCleanRequestUserInfo>> GetMissionCleanRequestUserAsync(Guid brand_id, Guid mission_clean_request_user_id)
        {
            // The brand id and the record id are both path segments, so a lookup needs the two
            // together; the result is an ItemResult of the record.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "missioncleanrequestusers/v2/{brand_id}/{mission_clean_request_user_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_clean_request_user_id", mission_clean_request_user_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MissionCleanRequestUserInfo>>(request);
        }

        /// <summary>
        /// create
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="missioncleanrequestuser"></param>
        /// <returns></returns>
        public Task<ItemResult<MissionCleanRequestUserInfo>> CreateMissionCleanRequestUserAsync(Guid brand_id, MissionCleanRequestUserInfo missioncleanrequestuser)
        {
            // On create, the path carries only the brand id, and the record itself travels as the
            // JSON body.
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "missioncleanrequestusers/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(missioncleanrequestuser);
            return Sdk.ExecuteAsync<ItemResult<MissionCleanRequestUserInfo>>(request);
        }

        /// <summary>
        /// update
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="mission_clean_request_user_id"></param>
        /// <param name="missioncleanrequestuser"></param>
        /// <returns></returns>
        public Task<ItemResult<MissionCleanRequestUserInfo>> UpdateMissionCleanRequestUserAsync(Guid brand_id, Guid mission_clean_request_user_id, MissionCleanRequestUserInfo missioncleanrequestuser)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "missioncleanrequestusers/v2/{brand_id}/{mission_clean_request_user_id}";
            // The segments are added in the opposite order to the path text. RestSharp matches
            // them by placeholder name, so the order of these two calls does not change the URL.
            request.AddUrlSegment("mission_clean_request_user_id", mission_clean_request_user_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(missioncleanrequestuser);
            return Sdk.ExecuteAsync<ItemResult<MissionCleanRequestUserInfo>>(request);
        }

        /// <summary>
        /// delete
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="mission_clean_request_user_id"></param>
        /// <returns></returns>
        public Task<ActionResult> DeleteMissionCleanRequestUserAsync(Guid brand_id, Guid mission_clean_request_user_id)
        {
            // As in the update, the segment order does not matter. DELETE sends no body and
            // returns only an ActionResult.
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "missioncleanrequestusers/v2/{brand_id}/{mission_clean_request_user_id}";
            request.AddUrlSegment("mission_clean_request_user_id", mission_clean_request_user_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
