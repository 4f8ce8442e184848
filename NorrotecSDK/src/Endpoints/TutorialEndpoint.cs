/*
 * Wraps the tutorials REST resource, including stand-alone mission writes, copying and priority
 * changes. Every method builds one request, fills path placeholders from Guid or int arguments,
 * and attaches paging parameters or a JSON body. It returns the task from Sdk.ExecuteAsync
 * unawaited. Result types differ by call: MissionSlim lists paired with UserSelf, TutorialMission
 * for copy and stand-alone writes, and TutorialInfo for the reads. No state is kept between calls.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class TutorialEndpoint : EndpointBase
    {
        /// <summary>
        /// Sends only skip and take, with no ordering or keyword. The result type carries UserSelf
        /// alongside the MissionSlim list.
        /// </summary>
        public Task<ListResult<MissionSlim, UserSelf>> FindAvailableAsync(int skip = 0, int take = 10)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorials/find_available";
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<MissionSlim, UserSelf>>(q);
        }

        /// <summary>
        /// A POST with no body: the tutorial is named only by the path segment, and the reply is a
        /// TutorialMission rather than TutorialInfo.
        /// </summary>
        public Task<ItemResult<TutorialMission>> CopyTutorialAsync(Guid tutorial_id)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "tutorials/{tutorial_id}/copy";
            q.AddUrlSegment("tutorial_id", tutorial_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TutorialMission>>(q);
        }

        public Task<ItemResult<TutorialMission>> CreateStandAloneAsync(MissionStandAloneInput mission)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "tutorials/standalone";
            q.AddJsonBody(mission);
            return Sdk.ExecuteAsync<ItemResult<TutorialMission>>(q);
        }

        /// <summary>
        /// Create and update share the path tutorials/standalone and differ only in POST versus
        /// PUT. With no id in the URL, the mission to update can only be identified from the
        /// MissionStandAloneInput body.
        /// </summary>
        public Task<ItemResult<TutorialMission>> UpdateStandAloneAsync(MissionStandAloneInput mission)
        {
            var q = new RestRequestEx(Method.PUT);
            q.Resource = "tutorials/standalone";
            q.AddJsonBody(mission);
            return Sdk.ExecuteAsync<ItemResult<TutorialMission>>(q);
        }

        public TutorialEndpoint(NorrotecSDK api) :
            base(api)
        {
        }

        public Task<ItemResult<TutorialInfo>> GetTutorialAsync(Guid tutorial_id)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorials/{tutorial_id}";
            q.AddUrlSegment("tutorial_id", tutorial_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TutorialInfo>>(q);
        }

        /// <summary>
        /// Both Guid filters are nullable and always added, so a null is passed to the request as a
        /// null parameter value rather than being left out.
        /// </summary>
        public Task<ListResult<TutorialInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? user_id_creator = null, Guid? asset_id_preroll = null)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorials";
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            q.AddParameter("keyword", keyword);
            q.AddParameter("user_id_creator", user_id_creator);
            q.AddParameter("asset_id_preroll", asset_id_preroll);
            return Sdk.ExecuteAsync<ListResult<TutorialInfo>>(q);
        }

        /// <summary>
        /// With the defaults this requests tutorials/by_user/{user_id} with skip 0, take 10, an
        /// empty order_by and descending false.
        /// </summary>
        public Task<ListResult<TutorialInfo>> GetTutorialByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorials/by_user/{user_id}";
            q.AddUrlSegment("user_id", user_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TutorialInfo>>(q);
        }

        /// <summary>
        /// Same paging as the by-user list, keyed by an asset id in the path instead.
        /// </summary>
        public Task<ListResult<TutorialInfo>> GetTutorialByPreRollAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorials/by_preroll/{asset_id}";
            q.AddUrlSegment("asset_id", asset_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TutorialInfo>>(q);
        }

        /// <summary>
        /// The priority travels in the path, not in a body. int.ToString turns priority 3 into the
        /// segment "3", giving tutorials/{tutorial_id}/update_priority/3.
        /// </summary>
        public Task<ActionResult> UpdateTutorialPriorityAsync(Guid tutorial_id, int priority)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "tutorials/{tutorial_id}/update_priority/{priority}";
            q.AddUrlSegment("tutorial_id", tutorial_id.ToString());
            q.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(q);
        }

        public Task<ActionResult> DeleteTutorialAsync(Guid tutorial_id)
        {
            var q = new RestRequestEx(Method.DELETE);
            q.Resource = "tutorials/{tutorial_id}";
            q.AddUrlSegment("tutorial_id", tutorial_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(q);
        }
    }
}
