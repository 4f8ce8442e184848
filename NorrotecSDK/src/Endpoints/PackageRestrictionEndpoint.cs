using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// PackageRestriction 
    /// </summary>
    public class PackageRestrictionEndpoint : EndpointBase
    { 
        /// <summary>
        /// Same request pattern as the other endpoints: one path, optional url segments, then
        /// paging or a JSON body.
        /// </summary>
        public PackageRestrictionEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Gets an existing package restriction
        /// </summary>
        /// <param name="package_restriction_id">The package restriction id</param>
        public Task<ItemResult<PackageRestrictionInfo>> GetPackageRestrictionAsync(System.Guid package_restriction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packagerestrictions/{package_restriction_id}";
            // The segment name is longer than the resource word, so both must be changed together
            // if the path is renamed.
            request.AddUrlSegment("package_restriction_id", package_restriction_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<PackageRestrictionInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing package restrictions
        /// </summary>
        /// <param name="package_id">The package id</param>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        public Task<ListResult<PackageRestrictionInfo>> GetPackageRestrictionByPackageAsync(System.Guid package_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packagerestrictions/by_package/{package_id}";
            // The package id scopes the list; paging and sort parameters apply within that package
            // only.
            request.AddUrlSegment("package_id", package_id.ToString());
            
            // With the defaults skip 0 and take 10, the first page holds at most ten restrictions.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            
            return Sdk.ExecuteAsync<ListResult<PackageRestrictionInfo>>(request);
        }

        /// <summary>
        /// Creates a new package restriction
        /// </summary>
        /// <param name="packagerestriction">The packagerestriction object</param>
        public Task<ItemResult<PackageRestrictionInfo>> CreatePackageRestrictionAsync(PackageRestrictionInfo packagerestriction)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "packagerestrictions";
            
            // The body is the full restriction object as serialized JSON.
            request.AddJsonBody(packagerestriction);
            
            return Sdk.ExecuteAsync<ItemResult<PackageRestrictionInfo>>(request);
        }

        /// <summary>
        /// Updates a new package restriction
        /// </summary>
        /// <param name="package_restriction_id">Package restriction id</param>
        /// <param name="packagerestriction">The packagerestriction object</param>
        public Task<ItemResult<PackageRestrictionInfo>> UpdatePackageRestrictionAsync(System.Guid package_restriction_id, PackageRestrictionInfo packagerestriction)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "packagerestrictions/{package_restriction_id}";
            // The path id, not the body, selects which restriction is replaced.
            request.AddUrlSegment("package_restriction_id", package_restriction_id.ToString());
            
            request.AddJsonBody(packagerestriction);
            
            return Sdk.ExecuteAsync<ItemResult<PackageRestrictionInfo>>(request);
        }

        /// <summary>
        /// Deletes a package restriction
        /// </summary>
        /// <param name="package_restriction_id">The package restriction id</param>
        public Task<ActionResult> DeletePackageRestrictionAsync(System.Guid package_restriction_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "packagerestrictions/{package_restriction_id}";
            // Deletes by restriction id alone; the package it belongs to is not part of the path.
            request.AddUrlSegment("package_restriction_id", package_restriction_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
