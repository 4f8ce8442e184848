/*
 * Wraps the packageconsumptions routes, which take no brand id: fetch one by id, list by package
 * credit or by action, create, update and delete. Each method builds a RestRequestEx, binds a
 * single Guid placeholder by name, adds paging query parameters or a JSON body, and returns the
 * task from Sdk.ExecuteAsync. The two list methods differ only in their literal segment and the id
 * they bind: by_packagecredit binds package_credit_id and by_action binds action_id.
 */
using System;
using RestSharp;
using Norrotec.SDK.Models;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class PackageConsumptionEndpoint : EndpointBase
    {
        public PackageConsumptionEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<PackageConsumptionInfo>> GetPackageConsumptionAsync(Guid package_consumption_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packageconsumptions/{package_consumption_id}";
            request.AddUrlSegment("package_consumption_id", package_consumption_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PackageConsumptionInfo>>(request);
        }

        /// <summary>
        /// Lists consumptions tied to one package credit; the credit id fills the path and the
        /// paging values go in the query.
        /// </summary>
        public Task<ListResult<PackageConsumptionInfo>> GetPackageConsumptionByPackageCreditAsync(Guid package_credit_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packageconsumptions/by_packagecredit/{package_credit_id}";
            request.AddUrlSegment("package_credit_id", package_credit_id.ToString());

            // These values are sent as-is: the defaults send skip=0&take=10, and skip 30 with take
            // 15 sends skip=30&take=15. order_by and descending travel alongside them.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<PackageConsumptionInfo>>(request);
        }

        /// <summary>
        /// Uses the same paging parameters as the by-package-credit listing, filtered by action id
        /// instead.
        /// </summary>
        public Task<ListResult<PackageConsumptionInfo>> GetPackageConsumptionByActionAsync(Guid action_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packageconsumptions/by_action/{action_id}";
            request.AddUrlSegment("action_id", action_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<PackageConsumptionInfo>>(request);
        }

        /// <summary>
        /// POSTs to the collection root with the whole consumption as JSON and no id in the path.
        /// </summary>
        public Task<ItemResult<PackageConsumptionInfo>> CreatePackageConsumptionAsync(PackageConsumptionInfo packageconsumption)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "packageconsumptions";
            request.AddJsonBody(packageconsumption);
            return Sdk.ExecuteAsync<ItemResult<PackageConsumptionInfo>>(request);
        }

        /// <summary>
        /// PUT pairs the path id with the full PackageConsumptionInfo serialized as the body.
        /// </summary>
        public Task<ItemResult<PackageConsumptionInfo>> UpdatePackageConsumptionAsync(Guid package_consumption_id, PackageConsumptionInfo packageconsumption)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "packageconsumptions/{package_consumption_id}";
            request.AddUrlSegment("package_consumption_id", package_consumption_id.ToString());
            request.AddJsonBody(packageconsumption);
            return Sdk.ExecuteAsync<ItemResult<PackageConsumptionInfo>>(request);
        }

        /// <summary>
        /// Returns an ActionResult, so no consumption data comes back from a delete.
        /// </summary>
        public Task<ActionResult> DeletePackageConsumptionAsync(Guid package_consumption_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "packageconsumptions/{package_consumption_id}";
            request.AddUrlSegment("package_consumption_id", package_consumption_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
