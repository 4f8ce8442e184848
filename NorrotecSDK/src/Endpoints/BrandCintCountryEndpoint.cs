/*
 * Wraps the brandcintcountries REST resource. Besides get, list, create, update and delete, it
 * offers three bulk POST operations and a v2 lookup by brand and template. Every method follows
 * the same path: build a fresh RestRequestEx, fill path placeholders with AddUrlSegment, attach
 * query parameters or a JSON body, await Sdk.ExecuteAsync and return the typed result unchanged.
 * The constructor sits between the bulk and the single-record methods, but declaration order has
 * no effect on behavior.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class BrandCintCountryEndpoint : EndpointBase
    {
        /// <summary>
        /// POSTs the request object as JSON to enable_for_brand, with the brand id in the path.
        /// Unlike the edit variant, it is typed to return a single BrandCintCountryInfo.
        /// </summary>
        public async Task<ItemResult<BrandCintCountryInfo>> InsertGlobalCountriesForBrandBulk(Guid brand_id, BrandEnableGlobalRequest enable_request)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandcintcountries/enable_for_brand/{{brand_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(enable_request);
            return await Sdk.ExecuteAsync<ItemResult<BrandCintCountryInfo>>(request);
        }

        /// <summary>
        /// Performs a bulk edit for one brand. The BrandCintCountryBulkRequest travels as the JSON
        /// body, and the result is typed as a list of BrandCintCountry, not the Info model used
        /// elsewhere in this class.
        /// </summary>
        public async Task<ItemResult<List<BrandCintCountry>>> EditForBrandBulk(Guid brand_id, BrandCintCountryBulkRequest input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandcintcountries/edit_for_brand_bulk/{{brand_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return await Sdk.ExecuteAsync<ItemResult<List<BrandCintCountry>>>(request);
        }

        /// <summary>
        /// Sends a POST with no body. The cint country id in the path is the only input, and the
        /// result is typed as a list of BrandCintCountry.
        /// </summary>
        public async Task<ItemResult<List<BrandCintCountry>>> AddCintCountryToBrands(Guid cint_country_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandcintcountries/enable_country_all_brands/{{cint_country_id}}";
            request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
            return await Sdk.ExecuteAsync<ItemResult<List<BrandCintCountry>>>(request);
        }


        /// <summary>
        /// Fills two placeholders under the v2 path, so brand b and template t give
        /// brandcintcountries/v2/for_brand/b/for_template/t. Only skip and take are sent as query
        /// values, with no sorting.
        /// </summary>
        public async Task<ListResult<BrandCintCountryInfo>> GetForTemplateAndBrand(Guid brand_id, Guid template_id, int skip = 0, int take = 10)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandcintcountries/v2/for_brand/{{brand_id}}/for_template/{{template_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("template_id", template_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            return await Sdk.ExecuteAsync<ListResult<BrandCintCountryInfo>>(request);
        }


        public BrandCintCountryEndpoint(NorrotecSDK api) : base(api) { }
        /// <summary>
        /// Reads one record by its brand_cint_country_id.
        /// </summary>
        public async Task<ItemResult<BrandCintCountryInfo>> GetBrandCintCountryAsync(Guid brand_cint_country_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandcintcountries/{{brand_cint_country_id}}";
            request.AddUrlSegment("brand_cint_country_id", brand_cint_country_id.ToString());
            return await Sdk.ExecuteAsync<ItemResult<BrandCintCountryInfo>>(request);
        }

        /// <summary>
        /// Lists records for one brand, with the brand id in the path and paging plus sorting in
        /// the query. The path segment is by_brandid, unlike by_brand in the other endpoint classes
        /// here.
        /// </summary>
        public async Task<ListResult<BrandCintCountryInfo>> GetBrandCintCountryByBrandIdAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandcintcountries/by_brandid/{{brand_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await Sdk.ExecuteAsync<ListResult<BrandCintCountryInfo>>(request);
        }

        /// <summary>
        /// Counterpart of the by-brand list, keyed on a cint country id. With defaults it sends
        /// skip 0 and take 10.
        /// </summary>
        public async Task<ListResult<BrandCintCountryInfo>> GetBrandCintCountryByCintCountryIdAsync(Guid cint_country_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandcintcountries/by_cintcountryid/{{cint_country_id}}";
            request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await Sdk.ExecuteAsync<ListResult<BrandCintCountryInfo>>(request);
        }

        /// <summary>
        /// Creates one record from the JSON-serialized model. Enabling many records at once goes
        /// through the bulk methods above instead.
        /// </summary>
        public async Task<ItemResult<BrandCintCountryInfo>> CreateBrandCintCountryAsync(BrandCintCountryInfo brandcintcountry)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandcintcountries";
            request.AddJsonBody(brandcintcountry);
            return await Sdk.ExecuteAsync<ItemResult<BrandCintCountryInfo>>(request);
        }

        /// <summary>
        /// The path id and body model are sent as given, and nothing here checks that they agree.
        /// </summary>
        public async Task<ItemResult<BrandCintCountryInfo>> UpdateBrandCintCountryAsync(Guid brand_cint_country_id, BrandCintCountryInfo brandcintcountry)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = $"brandcintcountries/{{brand_cint_country_id}}";
            request.AddUrlSegment("brand_cint_country_id", brand_cint_country_id.ToString());
            request.AddJsonBody(brandcintcountry);
            return await Sdk.ExecuteAsync<ItemResult<BrandCintCountryInfo>>(request);
        }

        /// <summary>
        /// Removes one record by id, and only an ActionResult comes back.
        /// </summary>
        public async Task<ActionResult> DeleteBrandCintCountryAsync(Guid brand_cint_country_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = $"brandcintcountries/{{brand_cint_country_id}}";
            request.AddUrlSegment("brand_cint_country_id", brand_cint_country_id.ToString());
            return await Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
