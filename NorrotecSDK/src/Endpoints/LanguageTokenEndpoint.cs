/*
 * Wraps the language-token REST resource: each method builds one request with a verb, a resource
 * path and its inputs, then returns the task from Sdk.ExecuteAsync without awaiting it. Ids go
 * into the path, search options into query parameters and entities into JSON bodies. Methods share
 * only the Sdk reference from the constructor, so they can be called in any order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class LanguageTokenEndpoint : EndpointBase
    {
        /// <summary>
        /// Sends the whole import input as a single JSON body to the import sub-path; the reply is
        /// an ActionResult, not the imported tokens.
        /// </summary>
        public Task<ActionResult> ImportTokensAsync(LanguageTokenImportInput input)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "languagetokens/import";
            req.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(req);
        }

        public LanguageTokenEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<LanguageTokenInfo>> GetLanguageTokenAsync(Guid language_token_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "languagetokens/{language_token_id}";

            // Guid.ToString() yields the hyphenated 36-character form, which fills the
            // {language_token_id} placeholder in the resource path.
            req.AddUrlSegment("language_token_id", language_token_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<LanguageTokenInfo>>(req);
        }

        /// <summary>
        /// Every option is added even at its default, so a bare call still sends skip 0, take 10
        /// and descending false plus the empty keyword, order_by and platform strings.
        /// </summary>
        public Task<ListResult<LanguageTokenInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, string platform = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "languagetokens";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("platform", platform);

            return Sdk.ExecuteAsync<ListResult<LanguageTokenInfo>>(req);
        }

        public Task<ItemResult<LanguageTokenInfo>> CreateLanguageTokenAsync(LanguageTokenInfo languagetoken)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "languagetokens";

            req.AddJsonBody(languagetoken);

            return Sdk.ExecuteAsync<ItemResult<LanguageTokenInfo>>(req);
        }

        /// <summary>
        /// The URL is built from the language_token_id argument alone; the body is serialized as
        /// given, so the two are not checked against each other here.
        /// </summary>
        public Task<ItemResult<LanguageTokenInfo>> UpdateLanguageTokenAsync(Guid language_token_id, LanguageTokenInfo languagetoken)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "languagetokens/{language_token_id}";

            req.AddUrlSegment("language_token_id", language_token_id.ToString());
            req.AddJsonBody(languagetoken);

            return Sdk.ExecuteAsync<ItemResult<LanguageTokenInfo>>(req);
        }

        public Task<ActionResult> DeleteLanguageTokenAsync(Guid language_token_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "languagetokens/{language_token_id}";

            req.AddUrlSegment("language_token_id", language_token_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
