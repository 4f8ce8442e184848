/*
 * Wraps the translations REST resource. Each method builds a single request, substitutes Guid path
 * placeholders, adds paging or search values as parameters or the model as a JSON body, and
 * returns the unawaited task from Sdk.ExecuteAsync. Two calls, the upsert and the translating
 * search, use the Translation type. The lookup, listing and write calls use TranslationInfo
 * instead. Calls share nothing but the inherited Sdk member, so they are independent of one
 * another.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class TranslationEndpoint : EndpointBase
    {
        /// <summary>
        /// Posts the Translation model to translations/upsert rather than to translations. With no
        /// id in the path, any record this touches can only be identified from the body.
        /// </summary>
        public Task<ItemResult<Translation>> UpsertTranslationAsync(Translation translation)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "translations/upsert";
            q.AddJsonBody(translation);
            return Sdk.ExecuteAsync<ItemResult<Translation>>(q);
        }

        /// <summary>
        /// Returns a Task although the name lacks the Async suffix. platform, keyword and
        /// only_blank are added unconditionally, so a call with just a language id still carries an
        /// empty keyword, an empty platform and only_blank false.
        /// </summary>
        public Task<ListResult<Translation>> FindForTranslating(Guid language_id, int skip = 0, int take = 10, string platform = "", string keyword = "", bool only_blank = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "translations/translating/{language_id}";
            q.AddUrlSegment("language_id", language_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("keyword", keyword);
            q.AddParameter("platform", platform);
            q.AddParameter("only_blank", only_blank);
            return Sdk.ExecuteAsync<ListResult<Translation>>(q);
        }

        public TranslationEndpoint(NorrotecSDK api) :
            base(api)
        {
        }

        public Task<ItemResult<TranslationInfo>> GetTranslationAsync(Guid translation_id)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "translations/{translation_id}";
            q.AddUrlSegment("translation_id", translation_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TranslationInfo>>(q);
        }

        /// <summary>
        /// language_id is nullable but still added on every call. When it is null, what the request
        /// carries depends on how the request object encodes a null parameter value.
        /// </summary>
        public Task<ListResult<TranslationInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? language_id = null)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "translations";
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            q.AddParameter("keyword", keyword);
            q.AddParameter("language_id", language_id);
            return Sdk.ExecuteAsync<ListResult<TranslationInfo>>(q);
        }

        /// <summary>
        /// Uses the same paging values as Find, but the language filter is a required path segment,
        /// translations/by_language/{language_id}, instead of an optional parameter.
        /// </summary>
        public Task<ListResult<TranslationInfo>> GetTranslationByLanguageAsync(Guid language_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "translations/by_language/{language_id}";
            q.AddUrlSegment("language_id", language_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TranslationInfo>>(q);
        }

        /// <summary>
        /// No id in the path; the TranslationInfo is sent whole as the JSON body.
        /// </summary>
        public Task<ItemResult<TranslationInfo>> CreateTranslationAsync(TranslationInfo translation)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "translations";
            q.AddJsonBody(translation);
            return Sdk.ExecuteAsync<ItemResult<TranslationInfo>>(q);
        }

        /// <summary>
        /// The path id names the translation and the full object goes as JSON. Delete below uses
        /// the same path with no body.
        /// </summary>
        public Task<ItemResult<TranslationInfo>> UpdateTranslationAsync(Guid translation_id, TranslationInfo translation)
        {
            var q = new RestRequestEx(Method.PUT);
            q.Resource = "translations/{translation_id}";
            q.AddUrlSegment("translation_id", translation_id.ToString());
            q.AddJsonBody(translation);
            return Sdk.ExecuteAsync<ItemResult<TranslationInfo>>(q);
        }

        public Task<ActionResult> DeleteTranslationAsync(Guid translation_id)
        {
            var q = new RestRequestEx(Method.DELETE);
            q.Resource = "translations/{translation_id}";
            q.AddUrlSegment("translation_id", translation_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(q);
        }
    }
}
