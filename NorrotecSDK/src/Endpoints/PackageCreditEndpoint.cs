/*
 * Wraps the packagecredits routes, which take no brand id: fetch one, list by package, by
 * transaction or by user, create, update and delete. Each method builds a RestRequestEx, binds one
 * Guid placeholder by name, adds paging query parameters or a JSON body, and returns the task from
 * Sdk.ExecuteAsync. The three list methods share one shape: a literal by_ segment followed by the
 * filtering id, plus the same skip, take, order_by and descending parameters. A change to paging
 * therefore belongs in all three.
 */
using System;
using RestSharp;
using Norrotec.SDK.Models;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class PackageCreditEndpoint : EndpointBase
    {
        public PackageCreditEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<PackageCreditInfo>> GetPackageCreditAsync(Guid package_credit_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packagecredits/{package_credit_id}";
            request.AddUrlSegment("package_credit_id", package_credit_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PackageCreditInfo>>(request);
        }

        /// <summary>
        /// Lists credits under one package, with the package id in the path.
        /// </summary>
        public Task<ListResult<PackageCreditInfo>> GetPackageCreditByPackageAsync(Guid package_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packagecredits/by_package/{package_id}";
            request.AddUrlSegment("package_id", package_id.ToString());

            // Query values are forwarded unchanged, so the defaults send skip=0&take=10.
            // descending passes through bool.ToString and is sent as True or False.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<PackageCreditInfo>>(request);
        }

        /// <summary>
        /// Lists credits linked to one transaction id, with the same paging as the by-package
        /// listing.
        /// </summary>
        public Task<ListResult<PackageCreditInfo>> GetPackageCreditByTransactionAsync(Guid transaction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packagecredits/by_transaction/{transaction_id}";
            request.AddUrlSegment("transaction_id", transaction_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<PackageCreditInfo>>(request);
        }

        /// <summary>
        /// Lists credits held by one user id, with the same four paging and sort parameters.
        /// </summary>
        public Task<ListResult<PackageCreditInfo>> GetPackageCreditByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packagecredits/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<PackageCreditInfo>>(request);
        }

        /// <summary>
        /// Create posts the credit as JSON to the collection root, with no id in the path.
        /// </summary>
        public Task<ItemResult<PackageCreditInfo>> CreatePackageCreditAsync(PackageCreditInfo packagecredit)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "packagecredits";
            request.AddJsonBody(packagecredit);
            return Sdk.ExecuteAsync<ItemResult<PackageCreditInfo>>(request);
        }

        /// <summary>
        /// Update PUTs the full PackageCreditInfo as JSON against the id in the path and returns it
        /// wrapped in an ItemResult.
        /// </summary>
        public Task<ItemResult<PackageCreditInfo>> UpdatePackageCreditAsync(Guid package_credit_id, PackageCreditInfo packagecredit)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "packagecredits/{package_credit_id}";
            request.AddUrlSegment("package_credit_id", package_credit_id.ToString());
            request.AddJsonBody(packagecredit);
            return Sdk.ExecuteAsync<ItemResult<PackageCreditInfo>>(request);
        }

        /// <summary>
        /// Delete sends no body and returns an ActionResult, not the deleted credit.
        /// </summary>
        public Task<ActionResult> DeletePackageCreditAsync(Guid package_credit_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "packagecredits/{package_credit_id}";
            request.AddUrlSegment("package_credit_id", package_credit_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
