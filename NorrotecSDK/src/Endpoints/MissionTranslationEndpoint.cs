/*
 * Wraps the brand-scoped mission translation routes under missiontranslations/v2: fetch one,
 * search with paging and filters, update and delete. Each method builds a RestRequestEx, binds
 * {brand_id} and any record id by name, and adds query values or a JSON body. It then returns the
 * task from Sdk.ExecuteAsync without awaiting it, and the class keeps no state between calls.
 */
using System;
using RestSharp;
using Norrotec.SDK.Models;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class MissionTranslationEndpoint : EndpointBase
    {
        public MissionTranslationEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<MissionTranslationInfo>> GetMissionTranslationAsync(Guid brand_id, Guid mission_translation_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "missiontranslations/v2/{brand_id}/{mission_translation_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_translation_id", mission_translation_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MissionTranslationInfo>>(request);
        }

        /// <summary>
        /// Search runs against the bare brand path. Paging, sort, keyword and the two optional
        /// filters all travel as query parameters on this GET, e.g. skip 10 with take 5 sends
        /// skip=10&amp;take=5.
        /// </summary>
        public Task<ListResult<MissionTranslationInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? mission_id = null, Guid? language_id = null)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "missiontranslations/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // mission_id and language_id are nullable Guids passed straight to AddParameter, while
            // the path ids are converted with ToString first.
            request.AddParameter("mission_id", mission_id);
            request.AddParameter("language_id", language_id);

            return Sdk.ExecuteAsync<ListResult<MissionTranslationInfo>>(request);
        }

        /// <summary>
        /// Update sends the full MissionTranslationInfo as the JSON body on PUT, addressed by both
        /// ids in the path.
        /// </summary>
        public Task<ItemResult<MissionTranslationInfo>> UpdateMissionTranslationAsync(Guid brand_id, Guid mission_translation_id, MissionTranslationInfo missiontranslation)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "missiontranslations/v2/{brand_id}/{mission_translation_id}";
            request.AddUrlSegment("mission_translation_id", mission_translation_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(missiontranslation);
            return Sdk.ExecuteAsync<ItemResult<MissionTranslationInfo>>(request);
        }

        /// <summary>
        /// Delete sends no body and yields an ActionResult rather than the removed translation.
        /// </summary>
        public Task<ActionResult> DeleteMissionTranslationAsync(Guid brand_id, Guid mission_translation_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "missiontranslations/v2/{brand_id}/{mission_translation_id}";
            request.AddUrlSegment("mission_translation_id", mission_translation_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
