/*
 * Wraps the mission target routes of a REST service as async calls. Each method builds a fresh
 * RestRequestEx with an HTTP verb and a resource template, fills the template's placeholders and
 * any parameters, and returns the task from Sdk.ExecuteAsync without awaiting it. No state is kept
 * between calls, so the methods can run in any order or at the same time. Ids enter paths as the
 * Guid's default hyphenated text.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class MissionTargetEndpoint : EndpointBase
    {
        public MissionTargetEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// AddUrlSegment fills the {mission_target_id} placeholder in Resource. The name passed
        /// must match the brace text exactly, as it must in every route below.
        /// </summary>
        public Task<ItemResult<MissionTargetInfo>> GetMissionTargetAsync(Guid mission_target_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "missiontargets/{mission_target_id}";
            request.AddUrlSegment("mission_target_id", mission_target_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MissionTargetInfo>>(request);
        }
        /// <summary>
        /// The mission id fills the path, and the four paging and sort values go as named
        /// parameters. Nothing here checks or clamps them, so a negative skip or take, or the empty
        /// default order_by, is passed on as given. Example: skip 20 with take 10 sends exactly
        /// those two numbers.
        /// </summary>
        public Task<ListResult<MissionTargetInfo>> GetMissionTargetByMissionAsync(Guid mission_id,int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "missiontargets/by_mission/{mission_id}";
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MissionTargetInfo>>(request);
        }
        public Task<ItemResult<MissionTargetInfo>> CreateMissionTargetAsync(MissionTargetInfo missiontarget)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "missiontargets";
            request.AddJsonBody(missiontarget);
            return Sdk.ExecuteAsync<ItemResult<MissionTargetInfo>>(request);
        }
        /// <summary>
        /// The id goes in the path and the object in the JSON body. Nothing here checks that the
        /// two agree.
        /// </summary>
        public Task<ItemResult<MissionTargetInfo>> UpdateMissionTargetAsync(Guid mission_target_id,MissionTargetInfo missiontarget)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "missiontargets/{mission_target_id}";
            request.AddUrlSegment("mission_target_id", mission_target_id.ToString());
            request.AddJsonBody(missiontarget);
            return Sdk.ExecuteAsync<ItemResult<MissionTargetInfo>>(request);
        }
        /// <summary>
        /// This is a POST with no body, and both values go in the path. For example, priority 3
        /// gives missiontargets/{id}/update_priority/3.
        /// </summary>
        public Task<ActionResult> UpdateMissionTargetPriorityAsync(Guid mission_target_id,int priority)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "missiontargets/{mission_target_id}/update_priority/{priority}";
            request.AddUrlSegment("mission_target_id", mission_target_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// The reply is read as an ActionResult, not as the deleted record.
        /// </summary>
        public Task<ActionResult> DeleteMissionTargetAsync(Guid mission_target_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "missiontargets/{mission_target_id}";
            request.AddUrlSegment("mission_target_id", mission_target_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
