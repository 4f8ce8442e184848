/*
 * Wraps the cintregions resource: fetch one region by id, page through regions with an optional
 * keyword and region-type filter, list the regions under one region type, and create, update or
 * delete a region. Each method builds a single request, fills its path placeholders, query values
 * or JSON body, and returns the Sdk.ExecuteAsync task unawaited. Single records come back as
 * ItemResult, pages as ListResult and deletes as ActionResult.
 */
using RestSharp;
using Norrotec.SDK.Models;
using RestSharp.Extensions;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class CintRegionEndpoint : EndpointBase
    {
        /// <summary>
        /// Hands the NorrotecSDK to EndpointBase; every call below goes out through the inherited
        /// Sdk.
        /// </summary>
        public CintRegionEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Retrieve a cintregion object.
        /// </summary>
        /// <param name="cint_region_id">Identifier for the CintRegionInfo</param>
        /// <returns>Cint Region Info</returns>
        public Task<ItemResult<CintRegionInfo>> GetCintRegionAsync(Guid cint_region_id)
        {
            var request = new RestRequestEx();
            request.Resource = "cintregions/{cint_region_id}";
            // The placeholder name in Resource and in AddUrlSegment must be spelled the same, or
            // the literal braces stay in the path.
            request.AddUrlSegment("cint_region_id", cint_region_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<CintRegionInfo>>(request);
        }

        /// <summary>
        /// Retrieve a list of cintregions
        /// </summary>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Cint Region Info</returns>
        public Task<ListResult<CintRegionInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? cint_region_type_id = null)
        {
            // skip and take page the results: the defaults ask for the first ten records, and
            // skip=20 with take=10 asks for the third page of ten.
            var request = new RestRequestEx();
            request.Resource = "cintregions";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Here the region type is an optional query value defaulting to null, whereas
            // GetCintRegionByCintRegionTypeIdAsync below requires it as a path segment.
            request.AddParameter("cint_region_type_id", cint_region_type_id);
            return Sdk.ExecuteAsync<ListResult<CintRegionInfo>>(request);
        }
        /// <summary>
        /// Retrieve a multiple cintregion objects based on cint_region_type_id.
        /// </summary>
        /// <param name="cint_region_type_id">Cint region type identifier</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Cint Region</returns>
        public Task<ListResult<CintRegionInfo>> GetCintRegionByCintRegionTypeIdAsync(Guid cint_region_type_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx();
            request.Resource = "cintregions/by_cintregiontypeid/{cint_region_type_id}";
            // Paging and ordering work as in Find, but this call has no keyword, and the region
            // type cannot be left out.
            request.AddUrlSegment("cint_region_type_id", cint_region_type_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<CintRegionInfo>>(request);
        }

        public Task<ItemResult<CintRegionInfo>> CreateCintRegionAsync(CintRegionInfo cintregion)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "cintregions";
            // The full CintRegionInfo is serialized as the JSON body; the response is read as
            // ItemResult<CintRegionInfo>.
            request.AddJsonBody(cintregion);
            return Sdk.ExecuteAsync<ItemResult<CintRegionInfo>>(request);
        }

        public Task<ItemResult<CintRegionInfo>> UpdateCintRegionAsync(Guid cint_region_id, CintRegionInfo cintregion)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "cintregions/{cint_region_id}";
            // The path id, not any id inside cintregion, decides which record is updated.
            request.AddUrlSegment("cint_region_id", cint_region_id.ToString());
            request.AddJsonBody(cintregion);
            return Sdk.ExecuteAsync<ItemResult<CintRegionInfo>>(request);
        }

        public Task<ActionResult> DeleteCintRegionAsync(Guid cint_region_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "cintregions/{cint_region_id}";
            // No body is sent; the path id alone selects the region, and only an ActionResult
            // comes back.
            request.AddUrlSegment("cint_region_id", cint_region_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
