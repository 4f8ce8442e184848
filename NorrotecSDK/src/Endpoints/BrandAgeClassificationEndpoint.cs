/*
 * Wraps the brandageclassifications REST resource. Each method builds a new RestRequestEx with an
 * HTTP verb and resource path, fills path placeholders with AddUrlSegment, and adds query
 * parameters or a JSON body. It then awaits Sdk.ExecuteAsync and returns the typed result as is.
 * Nothing is stored between calls except the Sdk reference set by the constructor, so the client
 * side imposes no call order. Single-record calls return ItemResult, listing calls return
 * ListResult, and deletion returns ActionResult.
 */
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class BrandAgeClassificationEndpoint : EndpointBase
    {
        /// <summary>
        /// The shared NorrotecSDK instance is passed to the base class. The Sdk property used below
        /// comes from there.
        /// </summary>
        public BrandAgeClassificationEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Fetches one record by id. The Guid is written into the path in its default hyphenated
        /// 36-character form.
        /// </summary>
        public async Task<ItemResult<BrandAgeClassificationInfo>> GetBrandAgeClassificationAsync(Guid brand_age_classification_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The $ string with doubled braces keeps the literal placeholder
            // {brand_age_classification_id}. RestSharp replaces it with the value added under the
            // same name on the next line, so both names must stay identical.
            request.Resource = $"brandageclassifications/{{brand_age_classification_id}}";
            request.AddUrlSegment("brand_age_classification_id", brand_age_classification_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<BrandAgeClassificationInfo>>(request);
        }

        /// <summary>
        /// Queries the collection root with paging, sorting and two optional id filters. String
        /// defaults are still added, so a call with no arguments carries skip 0, take 10, empty
        /// order_by and keyword, and descending false.
        /// </summary>
        public async Task<ListResult<BrandAgeClassificationInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false,
             Guid? brand_id = null, Guid? age_classification_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandageclassifications";

            // On a GET request RestSharp sends these parameters in the query string.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("brand_id", brand_id);
            request.AddParameter("age_classification_id", age_classification_id);

            return await Sdk.ExecuteAsync<ListResult<BrandAgeClassificationInfo>>(request);
        }

        /// <summary>
        /// Uses the same paging and sorting as Find, but the brand id is part of the path instead
        /// of a query filter, and there is no keyword.
        /// </summary>
        public async Task<ListResult<BrandAgeClassificationInfo>> GetBrandAgeClassificationByBrandAsync(Guid brand_id, int skip = 0, int take = 10,
             string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandageclassifications/by_brand/{{brand_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return await Sdk.ExecuteAsync<ListResult<BrandAgeClassificationInfo>>(request);
        }

        /// <summary>
        /// Mirrors the by-brand lookup, keyed instead on the age classification id in the path.
        /// </summary>
        public async Task<ListResult<BrandAgeClassificationInfo>> GetBrandAgeClassificationByAgeClassificationAsync(Guid age_classification_id, int skip = 0, int take = 10,
             string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandageclassifications/by_ageclassification/{{age_classification_id}}";
            request.AddUrlSegment("age_classification_id", age_classification_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return await Sdk.ExecuteAsync<ListResult<BrandAgeClassificationInfo>>(request);
        }


        public async Task<ItemResult<BrandAgeClassificationInfo>> CreateBrandAgeClassificationAsync(BrandAgeClassificationInfo brandageclassification)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandageclassifications";
            // AddJsonBody serializes the whole model as the JSON request body. No id is put in the
            // path for creation.
            request.AddJsonBody(brandageclassification);

            return await Sdk.ExecuteAsync<ItemResult<BrandAgeClassificationInfo>>(request);
        }

        /// <summary>
        /// The id goes in the path and the model in the body. They are sent independently, so
        /// nothing here checks that they describe the same record.
        /// </summary>
        public async Task<ItemResult<BrandAgeClassificationInfo>> UpdateBrandAgeClassificationAsync(Guid brand_age_classification_id, BrandAgeClassificationInfo brandageclassification)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = $"brandageclassifications/{{brand_age_classification_id}}";
            request.AddUrlSegment("brand_age_classification_id", brand_age_classification_id.ToString());
            request.AddJsonBody(brandageclassification);

            return await Sdk.ExecuteAsync<ItemResult<BrandAgeClassificationInfo>>(request);
        }

        /// <summary>
        /// Sends DELETE with only the id in the path and no body.
        /// </summary>
        public async Task<ActionResult> DeleteBrandAgeClassificationAsync(Guid brand_age_classification_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = $"brandageclassifications/{{brand_age_classification_id}}";
            request.AddUrlSegment("brand_age_classification_id", brand_age_classification_id.ToString());

            return await Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
