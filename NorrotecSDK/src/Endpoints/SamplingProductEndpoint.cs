/*
 * Wraps the brand-scoped samplingproducts/v2 routes so each call turns into one HTTP request: the
 * method builds a fresh request, fills the brand id and, where needed, the product id into the
 * route placeholders, adds query values or a JSON body, and returns the task from Sdk.ExecuteAsync
 * typed to the expected result. The methods keep no state of their own, so they can be called in
 * any order and each call is independent of the others.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class SamplingProductEndpoint : EndpointBase
    {
        public SamplingProductEndpoint(NorrotecSDK api) : base(api) { }

            public Task<ItemResult<SamplingProductInfo>> GetSamplingProductAsync(Guid brand_id, Guid sampling_product_id)
            {
                var request = new RestRequestEx(RestSharp.Method.GET);
                // The braced names are placeholders that the AddUrlSegment calls below fill by
                // name; a Guid's ToString gives its hyphenated 36-character form for the path.
                request.Resource = "samplingproducts/v2/{brand_id}/{sampling_product_id}";
                request.AddUrlSegment("brand_id", brand_id.ToString());
                request.AddUrlSegment("sampling_product_id", sampling_product_id.ToString());
                return Sdk.ExecuteAsync<ItemResult<SamplingProductInfo>>(request);
            }

            /// <summary>
            /// Lists a brand's sampling products: brand_id goes in the path and everything else
            /// travels as query values. Every paging, ordering and filter value is passed to
            /// AddParameter whatever its value, including the empty-string and null defaults, and
            /// the method checks none of them.
            /// </summary>
            public Task<ListResult<SamplingProductInfo>> Find(
                Guid brand_id,
                int skip = 0,
                int take = 10,
                string keyword = "",
                string order_by = "",
                bool descending = false,
                Guid? sampling_contract_id = default(Guid?),
                Guid? user_id_operator = default(Guid?),
                Guid? webhook_consumer_id = default(Guid?))
            {
                var request = new RestRequestEx(RestSharp.Method.GET);
                request.Resource = "samplingproducts/v2/{brand_id}";
                request.AddUrlSegment("brand_id", brand_id.ToString());
                request.AddParameter("skip", skip);
                request.AddParameter("take", take);
                request.AddParameter("order_by", order_by);
                request.AddParameter("descending", descending);
                request.AddParameter("keyword", keyword);
                // The three Guid filters are nullable and stay null unless the caller supplies
                // them.
                request.AddParameter("sampling_contract_id", sampling_contract_id);
                request.AddParameter("user_id_operator", user_id_operator);
                request.AddParameter("webhook_consumer_id", webhook_consumer_id);
                return Sdk.ExecuteAsync<ListResult<SamplingProductInfo>>(request);
            }

        

            /// <summary>
            /// Create posts to the brand collection route with no product id in the path; the whole
            /// product goes as the JSON body and the created item comes back wrapped in an
            /// ItemResult.
            /// </summary>
            public Task<ItemResult<SamplingProductInfo>> CreateSamplingProductAsync(Guid brand_id, SamplingProductInfo samplingproduct)
            {
                var request = new RestRequestEx(RestSharp.Method.POST);
                request.Resource = "samplingproducts/v2/{brand_id}";
                request.AddUrlSegment("brand_id", brand_id.ToString());
                request.AddJsonBody(samplingproduct);
                return Sdk.ExecuteAsync<ItemResult<SamplingProductInfo>>(request);
            }

            public Task<ItemResult<SamplingProductInfo>> UpdateSamplingProductAsync(Guid brand_id, Guid sampling_product_id, SamplingProductInfo samplingproduct)
            {
                var request = new RestRequestEx(RestSharp.Method.PUT);
                request.Resource = "samplingproducts/v2/{brand_id}/{sampling_product_id}";
                // Segments are matched by name, so filling sampling_product_id before brand_id
                // gives the same URL as the reverse order used in the GET.
                request.AddUrlSegment("sampling_product_id", sampling_product_id.ToString());
                request.AddUrlSegment("brand_id", brand_id.ToString());
                request.AddJsonBody(samplingproduct);
                return Sdk.ExecuteAsync<ItemResult<SamplingProductInfo>>(request);
            }

            /// <summary>
            /// Delete sends no body and expects only an ActionResult rather than the item itself.
            /// </summary>
            public Task<ActionResult> DeleteSamplingProductAsync(Guid brand_id, Guid sampling_product_id)
            {
                var request = new RestRequestEx(RestSharp.Method.DELETE);
                request.Resource = "samplingproducts/v2/{brand_id}/{sampling_product_id}";
                request.AddUrlSegment("sampling_product_id", sampling_product_id.ToString());
                request.AddUrlSegment("brand_id", brand_id.ToString());
                return Sdk.ExecuteAsync<ActionResult>(request);
            }

    }
}
