using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Package 
    /// </summary>
    public class PackageEndpoint : EndpointBase
    { 
        /// <summary>
        /// Each endpoint builds one request per call and hands it to the shared SDK instance passed
        /// to the base class, so it holds no per-call state of its own.
        /// </summary>
        public PackageEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Gets an existing package
        /// </summary>
        /// <param name="package_id">The package id</param>
        public Task<ItemResult<PackageInfo>> GetPackageAsync(System.Guid package_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packages/{package_id}";
            // The placeholder name must match the braces in Resource exactly; a mismatch leaves
            // the literal "{package_id}" in the path.
            request.AddUrlSegment("package_id", package_id.ToString());
            
            // The returned task is not awaited here, so errors from the call surface only when the
            // caller awaits it.
            return Sdk.ExecuteAsync<ItemResult<PackageInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing packages
        /// </summary>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        public Task<ListResult<PackageInfo>> GetPackageByBrandAsync(System.Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packages/by_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            
            // Paging is offset based: skip 20 with take 10 asks for records 21 to 30 of the sorted
            // list.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // The empty default is still sent as a parameter, leaving the choice of default
            // ordering to the service.
            request.AddParameter("order_by", order_by);
            // Sent as a boolean query value; it only affects the direction of order_by.
            request.AddParameter("descending", descending);
            
            return Sdk.ExecuteAsync<ListResult<PackageInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing packages
        /// </summary>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        public Task<ListResult<PackageInfo>> GetPackageByUserCreatorAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packages/by_usercreator/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            
            return Sdk.ExecuteAsync<ListResult<PackageInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing packages
        /// </summary>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        public Task<ListResult<PackageInfo>> GetPackageByUserOwnerAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packages/by_userowner/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            
            return Sdk.ExecuteAsync<ListResult<PackageInfo>>(request);
        }

        /// <summary>
        /// Creates a new package
        /// </summary>
        /// <param name="package">The package object</param>
        public Task<ItemResult<PackageInfo>> CreatePackageAsync(PackageInfo package)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "packages";
            
            // The whole object is serialized as the body, so every property it carries is sent,
            // including ones left at their defaults.
            request.AddJsonBody(package);
            
            return Sdk.ExecuteAsync<ItemResult<PackageInfo>>(request);
        }

        /// <summary>
        /// Updates a new package
        /// </summary>
        /// <param name="package_id">Package id</param>
        /// <param name="package">The package object</param>
        public Task<ItemResult<PackageInfo>> UpdatePackageAsync(System.Guid package_id, PackageInfo package)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "packages/{package_id}";
            // The id in the path picks the record to update; any id inside the body is sent as
            // well but is not read by this code.
            request.AddUrlSegment("package_id", package_id.ToString());
            
            request.AddJsonBody(package);
            
            return Sdk.ExecuteAsync<ItemResult<PackageInfo>>(request);
        }

        /// <summary>
        /// Deletes a package
        /// </summary>
        /// <param name="package_id">The package id</param>
        public Task<ActionResult> DeletePackageAsync(System.Guid package_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "packages/{package_id}";
            // Returns ActionResult rather than the deleted item, so no data comes back on success.
            request.AddUrlSegment("package_id", package_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
