/*
 * Calls the tenantsettings REST routes to fetch, list, create, update and delete tenant settings.
 * Every method builds a new RestRequestEx and fills the route placeholder with a Guid. It then
 * adds paging parameters or a JSON body and returns the task from Sdk.ExecuteAsync unawaited.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class TenantSettingEndpoint : EndpointBase
    {
        public TenantSettingEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<TenantSettingInfo>> GetTenantSettingAsync(Guid tenantsetting_id)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "tenantsettings/{tenantsetting_id}";
            request.AddUrlSegment("tenantsetting_id", tenantsetting_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<TenantSettingInfo>>(request);
        }

        /// <summary>
        /// Lists the settings of one tenant, with the tenant id in the path. By default it sends
        /// skip 0, take 10, an empty order_by and descending false.
        /// </summary>
        public Task<ListResult<TenantSettingInfo>> GetTenantSettingByTenantAsync(Guid tenant_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "tenantsettings/by_tenant/{tenant_id}";
            request.AddUrlSegment("tenant_id", tenant_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<TenantSettingInfo>>(request);
        }

        public Task<ItemResult<TenantSettingInfo>> CreateTenantSettingAsync(TenantSettingInfo tenantsetting)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "tenantsettings";

            request.AddJsonBody(tenantsetting);

            return Sdk.ExecuteAsync<ItemResult<TenantSettingInfo>>(request);
        }

        /// <summary>
        /// Update uses PUT with the setting id in the path and the full setting as JSON. Create, by
        /// contrast, posts to the bare route with no id.
        /// </summary>
        public Task<ItemResult<TenantSettingInfo>> UpdateTenantSettingAsync(Guid tenantsetting_id, TenantSettingInfo tenantsetting)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "tenantsettings/{tenantsetting_id}";
            request.AddUrlSegment("tenantsetting_id", tenantsetting_id.ToString());

            request.AddJsonBody(tenantsetting);

            return Sdk.ExecuteAsync<ItemResult<TenantSettingInfo>>(request);
        }

        /// <summary>
        /// Uses the same route as get and update but with the DELETE verb, and returns only an
        /// ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteTenantSettingAsync(Guid tenantsetting_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "tenantsettings/{tenantsetting_id}";
            request.AddUrlSegment("tenantsetting_id", tenantsetting_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
