/*
 * Wraps the cintregiontypes resource: fetch one region type, page through region types with an
 * optional keyword and country filter, list the types of one country, and create, update or delete
 * a type. Each method builds one request, fills in path segments, query values or a JSON body, and
 * returns the task from Sdk.ExecuteAsync without awaiting it. Single records are read as
 * ItemResult, pages as ListResult and deletes as ActionResult.
 */
using RestSharp;
using Norrotec.SDK.Models;
using RestSharp.Extensions;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class CintRegionTypeEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the NorrotecSDK to EndpointBase, whose Sdk carries out every request built here.
        /// </summary>
        public CintRegionTypeEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Retrieve a cintregiontype object.
        /// </summary>
        /// <param name="cint_region_type_id">Identifier for the CintRegionType</param>
        /// <returns>Cint Region Type Info</returns>
        public Task<ItemResult<CintRegionTypeInfo>> GetCintRegionTypeAsync(Guid cint_region_type_id)
        {
            var request = new RestRequestEx();
            request.Resource = "cintregiontypes/{cint_region_type_id}";
            // cint_region_type_id must match the braces in Resource; the Guid goes into the path
            // in its default hyphenated form.
            request.AddUrlSegment("cint_region_type_id", cint_region_type_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<CintRegionTypeInfo>>(request);
        }

        /// <summary>
        /// Retrieve a list of cintregiontypes
        /// </summary>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Cint Region Type Info</returns>
        public Task<ListResult<CintRegionTypeInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? cint_country_id = null)
        {
            // keyword sits between take and order_by in the signature, so a positional third
            // argument is a search term, not a sort column.
            var request = new RestRequestEx();
            request.Resource = "cintregiontypes";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The country filter is nullable and defaults to null, so Find can list types across
            // countries; GetCintRegionTypeByCintCountryIdAsync instead requires the country in the
            // path.
            request.AddParameter("cint_country_id", cint_country_id);
            return Sdk.ExecuteAsync<ListResult<CintRegionTypeInfo>>(request);
        }

        /// <summary>
        /// Retrieve a multiple cintregiontype objects based on cint_country_id.
        /// </summary>
        /// <param name="cint_country_id">Cint country identifier</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Cint Region Type</returns>
        public Task<ListResult<CintRegionTypeInfo>> GetCintRegionTypeByCintCountryIdAsync(Guid cint_country_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx();
            // The country is a required path segment here; paging and ordering match Find, but
            // there is no keyword search.
            request.Resource = "cintregiontypes/by_cintcountryid/{cint_country_id}";
            request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<CintRegionTypeInfo>>(request);
        }

        public Task<ItemResult<CintRegionTypeInfo>> CreateCintRegionTypeAsync(CintRegionTypeInfo cintregiontype)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "cintregiontypes";
            // The whole CintRegionTypeInfo is sent as the JSON body, and the reply is read as
            // ItemResult<CintRegionTypeInfo>.
            request.AddJsonBody(cintregiontype);
            return Sdk.ExecuteAsync<ItemResult<CintRegionTypeInfo>>(request);
        }

        public Task<ItemResult<CintRegionTypeInfo>> UpdateCintRegionTypeAsync(Guid cint_region_type_id, CintRegionTypeInfo cintregiontype)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "cintregiontypes/{cint_region_type_id}";
            // The record to change is picked by this path id; the body supplies the new values.
            request.AddUrlSegment("cint_region_type_id", cint_region_type_id.ToString());
            request.AddJsonBody(cintregiontype);
            return Sdk.ExecuteAsync<ItemResult<CintRegionTypeInfo>>(request);
        }

        public Task<ActionResult> DeleteCintRegionTypeAsync(Guid cint_region_type_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "cintregiontypes/{cint_region_type_id}";
            // DELETE carries no body, so the path id is the only input, and the reply is an
            // ActionResult, not the removed type.
            request.AddUrlSegment("cint_region_type_id", cint_region_type_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
