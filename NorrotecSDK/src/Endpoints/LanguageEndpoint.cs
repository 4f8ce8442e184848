/*
 * Sends requests to the languages routes, which have no brand or v2 segment: a paged search plus
 * get, create, update and delete by language_id. Each method builds one request, adds query
 * values, a path segment or a JSON body, and returns the Task from Sdk.ExecuteAsync unawaited.
 * Search results use the Language type, while single-record calls use LanguageInfo.
 */
using Newtonsoft.Json;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class LanguageEndpoint : EndpointBase
    {
        /// <summary>
        /// Declared before the constructor, which changes nothing about behaviour.
        /// include_platform_default defaults to true and, like the paging and sort values, is sent
        /// without local checks.
        /// </summary>
        public Task<ListResult<Language>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, bool include_platform_default = true)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "languages";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("include_platform_default", include_platform_default);

            return Sdk.ExecuteAsync<ListResult<Language>>(request);
        }

        /// <summary>
        /// Passes api to EndpointBase; no fields are set here.
        /// </summary>
        public LanguageEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<LanguageInfo>> GetLanguageAsync(Guid language_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "languages/{language_id}";
            request.AddUrlSegment("language_id", language_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<LanguageInfo>>(request);
        }

        public Task<ItemResult<LanguageInfo>> CreateLanguageAsync(LanguageInfo language)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "languages";
            request.AddJsonBody(language);

            return Sdk.ExecuteAsync<ItemResult<LanguageInfo>>(request);
        }

        /// <summary>
        /// The path id and the LanguageInfo body are sent independently; nothing here checks that
        /// they refer to the same language.
        /// </summary>
        public Task<ItemResult<LanguageInfo>> UpdateLanguageAsync(Guid language_id, LanguageInfo language)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "languages/{language_id}";
            request.AddUrlSegment("language_id", language_id.ToString());
            request.AddJsonBody(language);

            return Sdk.ExecuteAsync<ItemResult<LanguageInfo>>(request);
        }

        public Task<ActionResult> DeleteLanguageAsync(Guid language_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "languages/{language_id}";
            request.AddUrlSegment("language_id", language_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
