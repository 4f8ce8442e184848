/*
 * Exposes the mission token translation routes as asynchronous calls. Each call builds a
 * RestRequestEx, fills path placeholders from Guid arguments, adds paging query values or a JSON
 * body, and passes the request to Sdk.ExecuteAsync. The single-record get, create, update and
 * delete use the unversioned missiontokentranslations prefix, while the by-mission listing and the
 * submit call use v2 paths, so changing a prefix affects only the methods that share it. Reads
 * return MissionTokenTranslationInfo, the listing returns MissionTokenTranslation, and the submit
 * call returns a two-type ItemResult.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Norrotec.SDK.Models;
using System.Threading.Tasks;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;

namespace Norrotec.SDK.Endpoints
{
    public class MissionTokenTranslationEndpoint : EndpointBase
    {
        public MissionTokenTranslationEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<MissionTokenTranslationInfo>> GetMissionTokenTranslationAsync(Guid brand_id, Guid mission_token_translation_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "missiontokentranslations/{brand_id}/{mission_token_translation_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_token_translation_id", mission_token_translation_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MissionTokenTranslationInfo>>(request);
        }

        /// <summary>
        /// In this v2 route, brand_id comes before the literal by_mission segment and mission_id
        /// after it.
        /// </summary>
        public Task<ListResult<MissionTokenTranslation>> GetByMissionAsync(Guid brand_id, Guid mission_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "missiontokentranslations/v2/{brand_id}/by_mission/{mission_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());

            // On a GET, RestSharp puts these values into the query string as given: skip 20 with
            // take 10 becomes skip=20&take=10, and the defaults send skip=0&take=10. The
            // descending flag is written through bool.ToString, so false is sent as False.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<MissionTokenTranslation>>(request);
        }

        /// <summary>
        /// Create binds only brand_id in the path, with no translation id; the record's data goes
        /// in the JSON body.
        /// </summary>
        public Task<ItemResult<MissionTokenTranslationInfo>> CreateMissionTokenTranslationAsync(Guid brand_id, MissionTokenTranslationInfo missiontokentranslation)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "missiontokentranslations/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(missiontokentranslation);
            return Sdk.ExecuteAsync<ItemResult<MissionTokenTranslationInfo>>(request);
        }

        /// <summary>
        /// Update and delete address the record by brand_id plus mission_token_translation_id on
        /// the unversioned path, the same path GetMissionTokenTranslationAsync reads.
        /// </summary>
        public Task<ItemResult<MissionTokenTranslationInfo>> UpdateMissionTokenTranslationAsync(Guid brand_id, Guid mission_token_translation_id, MissionTokenTranslationInfo missiontokentranslation)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "missiontokentranslations/{brand_id}/{mission_token_translation_id}";
            request.AddUrlSegment("mission_token_translation_id", mission_token_translation_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(missiontokentranslation);
            return Sdk.ExecuteAsync<ItemResult<MissionTokenTranslationInfo>>(request);
        }

        public Task<ActionResult> DeleteMissionTokenTranslationAsync(Guid brand_id, Guid mission_token_translation_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "missiontokentranslations/{brand_id}/{mission_token_translation_id}";
            request.AddUrlSegment("mission_token_translation_id", mission_token_translation_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Posts the ApplyTemplateTokenInput as JSON to the v2 submit_token_translations route,
        /// where the literal segment comes before brand_id, unlike the other routes in this class.
        /// The result wrapper takes two type arguments: a list of MissionTranslateData and a
        /// TemplateConfiguration.
        /// </summary>
        public Task<ItemResult<List<MissionTranslateData>, TemplateConfiguration>> SubmitAndApplyTokenTranslationsAsync(Guid brand_id, Guid mission_id, ApplyTemplateTokenInput applyTemplateTokenInput)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "missiontokentranslations/v2/submit_token_translations/{brand_id}/{mission_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddJsonBody(applyTemplateTokenInput);
            return Sdk.ExecuteAsync<ItemResult<List<MissionTranslateData>, TemplateConfiguration>>(request);
        }

    }
}
