/*
 * Wraps the samplingpackages/v2 routes of one brand with two model shapes. SamplingPackage goes to
 * the explicit insert, replace and for_brand routes, while SamplingPackageInfo goes to the bare
 * collection and item routes for get, find, create and update. Each method builds a RestRequestEx,
 * fills the Guid tokens by name, adds query parameters or a JSON body, and returns the unawaited
 * task from Sdk.ExecuteAsync. The class holds no state apart from what EndpointBase keeps.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class SamplingPackageEndpoint : EndpointBase
    {

        /// <summary>
        /// POSTs a SamplingPackage to the explicit insert route. CreateSamplingPackageAsync is a
        /// separate call, which posts a SamplingPackageInfo to the bare collection route.
        /// </summary>
        public Task<ItemResult<SamplingPackage>> InsertSamplingPackageAsync(
                           Guid brand_id,
                           SamplingPackage samplingpackage)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplingpackages/v2/{brand_id}/insert"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingpackage);
            return Sdk.ExecuteAsync<ItemResult<SamplingPackage>>(request);
        }
        

        /// <summary>
        /// PUTs a SamplingPackage to the replace route of one package id, so the path rather than
        /// the body picks the target.
        /// </summary>
        public Task<ItemResult<SamplingPackage>> ReplaceSamplingPackageAsync(
                           Guid brand_id,
                           Guid sampling_package_id,
                           SamplingPackage samplingpackage)
        {
        var request = new RestRequestEx(Method.PUT)
        {
            Resource = "samplingpackages/v2/{brand_id}/{sampling_package_id}/replace"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(sampling_package_id), sampling_package_id.ToString());

            request.AddJsonBody(samplingpackage);
            return Sdk.ExecuteAsync<ItemResult<SamplingPackage>>(request);
        }
        
        /// <summary>
        /// Pages SamplingPackage rows of a brand using the same skip, take, keyword, order_by and
        /// descending set as Find, but with no extra filters and a different element type.
        /// </summary>
        public Task<ListResult<SamplingPackage>> FindForBrand(
                           Guid brand_id,
                           int skip = 0,
                           int take = 10,
                           string keyword = "",
                           string order_by = "",
                           bool descending = false)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingpackages/v2/{brand_id}/for_brand"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            // With the defaults the request sends skip 0, take 10, an empty order_by and
            // descending false, and none of these values is range-checked.
            request.AddParameter(nameof(skip), skip);
            request.AddParameter(nameof(take), take);
            request.AddParameter(nameof(order_by), order_by);

            request.AddParameter(nameof(descending), descending);
            request.AddParameter(nameof(keyword), keyword);
            return Sdk.ExecuteAsync<ListResult<SamplingPackage>>(request);
        }
        

        /// <summary>
        /// The constructor only forwards api to EndpointBase.
        /// </summary>
        public SamplingPackageEndpoint(NorrotecSDK api) : base(api) { }
        
        /// <summary>
        /// Fetches one package as a SamplingPackageInfo through the item route, which the update
        /// and delete calls share.
        /// </summary>
        public Task<ItemResult<SamplingPackageInfo>> GetSamplingPackageAsync(
                           Guid brand_id,
                           Guid sampling_package_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingpackages/v2/{brand_id}/{sampling_package_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(sampling_package_id), sampling_package_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SamplingPackageInfo>>(request);
        }
        
        /// <summary>
        /// Searches packages with paging plus two optional Guid filters, and both filters are added
        /// to the query even when they are null.
        /// </summary>
        public Task<ListResult<SamplingPackageInfo>> Find(
                           Guid brand_id,
                           int skip = 0,
                           int take = 10,
                           string keyword = "",
                           string order_by = "",
                           bool descending = false,
                           Guid? sampling_contract_id = default,
                           Guid? user_id_operator = default)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingpackages/v2/{brand_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddParameter(nameof(skip), skip);
            request.AddParameter(nameof(take), take);
            request.AddParameter(nameof(order_by), order_by);

            request.AddParameter(nameof(descending), descending);
            request.AddParameter(nameof(keyword), keyword);
            // These filters default to null, not Guid.Empty, when the caller leaves them out.
            request.AddParameter(nameof(sampling_contract_id), sampling_contract_id);
            request.AddParameter(nameof(user_id_operator), user_id_operator);
            return Sdk.ExecuteAsync<ListResult<SamplingPackageInfo>>(request);
        }
        

        /// <summary>
        /// POSTs a SamplingPackageInfo to the collection route, with no package id in the path.
        /// </summary>
        public Task<ItemResult<SamplingPackageInfo>> CreateSamplingPackageAsync(
                           Guid brand_id,
                           SamplingPackageInfo samplingpackage)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplingpackages/v2/{brand_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingpackage);
            return Sdk.ExecuteAsync<ItemResult<SamplingPackageInfo>>(request);
        }

        /// <summary>
        /// PUTs to the item route, and the path id is sent independently of any id fields in the
        /// body.
        /// </summary>
        public Task<ItemResult<SamplingPackageInfo>> UpdateSamplingPackageAsync(
                           Guid brand_id,
                           Guid sampling_package_id,
                           SamplingPackageInfo samplingpackage)
        {
        var request = new RestRequestEx(Method.PUT)
        {
            Resource = "samplingpackages/v2/{brand_id}/{sampling_package_id}"
        };

            request.AddUrlSegment(nameof(sampling_package_id), sampling_package_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingpackage);
            return Sdk.ExecuteAsync<ItemResult<SamplingPackageInfo>>(request);
        }

        /// <summary>
        /// Removes one package by id with a bodiless DELETE.
        /// </summary>
        public Task<ActionResult> DeleteSamplingPackageAsync(
                           Guid brand_id,
                           Guid sampling_package_id)
        {
        var request = new RestRequestEx(Method.DELETE)
        {
            Resource = "samplingpackages/v2/{brand_id}/{sampling_package_id}"
        };

            request.AddUrlSegment(nameof(sampling_package_id), sampling_package_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
