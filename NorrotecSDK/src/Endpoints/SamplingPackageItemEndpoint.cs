/*
 * Wraps the samplingpackageitems/v2 routes of one brand: get, find, create, update and delete, all
 * using SamplingPackageItemInfo. Each method builds a RestRequestEx from a route template, fills
 * {brand_id} and any item id by name, adds query parameters or a JSON body, and returns the
 * unawaited task from Sdk.ExecuteAsync. No state is kept between calls.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class SamplingPackageItemEndpoint : EndpointBase
    {

        /// <summary>
        /// The constructor only forwards api to EndpointBase.
        /// </summary>
        public SamplingPackageItemEndpoint(NorrotecSDK api) : base(api) { }
        
        /// <summary>
        /// Fetches one item, and both ids are required because the route nests the item id under
        /// the brand.
        /// </summary>
        public Task<ItemResult<SamplingPackageItemInfo>> GetSamplingPackageItemAsync(
                           Guid brand_id,
                           Guid sampling_package_item_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingpackageitems/v2/{brand_id}/{sampling_package_item_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(sampling_package_item_id), sampling_package_item_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SamplingPackageItemInfo>>(request);
        }
        
        /// <summary>
        /// Searches a brand's package items with paging plus three optional Guid filters. Every
        /// parameter is added on each call, with unset filters carrying null and keyword the empty
        /// string.
        /// </summary>
        public Task<ListResult<SamplingPackageItemInfo>> Find(
                           Guid brand_id,
                           int skip = 0,
                           int take = 10,
                           string keyword = "",
                           string order_by = "",
                           bool descending = false,
                           Guid? sampling_package_id = default,
                           Guid? sampling_product_id = default,
                           Guid? user_id_operator = default)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingpackageitems/v2/{brand_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddParameter(nameof(skip), skip);
            request.AddParameter(nameof(take), take);
            request.AddParameter(nameof(order_by), order_by);

            request.AddParameter(nameof(descending), descending);
            request.AddParameter(nameof(keyword), keyword);
            // Filtering by sampling_package_id narrows the search to the items of one package, and
            // leaving it null sends no value for that filter.
            request.AddParameter(nameof(sampling_package_id), sampling_package_id);
            request.AddParameter(nameof(sampling_product_id), sampling_product_id);
            request.AddParameter(nameof(user_id_operator), user_id_operator);
            return Sdk.ExecuteAsync<ListResult<SamplingPackageItemInfo>>(request);
        }
        

        /// <summary>
        /// POSTs a new item to the collection route, which has no item id in the path.
        /// </summary>
        public Task<ItemResult<SamplingPackageItemInfo>> CreateSamplingPackageItemAsync(
                           Guid brand_id,
                           SamplingPackageItemInfo samplingpackageitem)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplingpackageitems/v2/{brand_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingpackageitem);
            return Sdk.ExecuteAsync<ItemResult<SamplingPackageItemInfo>>(request);
        }

        /// <summary>
        /// PUTs the item to the route of the given id, and the body's own id fields are not
        /// compared with sampling_package_item_id.
        /// </summary>
        public Task<ItemResult<SamplingPackageItemInfo>> UpdateSamplingPackageItemAsync(
                           Guid brand_id,
                           Guid sampling_package_item_id,
                           SamplingPackageItemInfo samplingpackageitem)
        {
        var request = new RestRequestEx(Method.PUT)
        {
            Resource = "samplingpackageitems/v2/{brand_id}/{sampling_package_item_id}"
        };

            request.AddUrlSegment(nameof(sampling_package_item_id), sampling_package_item_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingpackageitem);
            return Sdk.ExecuteAsync<ItemResult<SamplingPackageItemInfo>>(request);
        }

        /// <summary>
        /// Removes one item by id with a bodiless DELETE, returning an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteSamplingPackageItemAsync(
                           Guid brand_id,
                           Guid sampling_package_item_id)
        {
        var request = new RestRequestEx(Method.DELETE)
        {
            Resource = "samplingpackageitems/v2/{brand_id}/{sampling_package_item_id}"
        };

            request.AddUrlSegment(nameof(sampling_package_item_id), sampling_package_item_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
