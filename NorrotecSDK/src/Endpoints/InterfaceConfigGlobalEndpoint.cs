/*
 * Sends requests to the interfaceconfigglobals routes, which carry neither a brand nor a v2
 * segment, unlike the brand-scoped configuration routes. Lookup, search, create, update and delete
 * each build one request and fill {interface_config_global_id} where the route has it. They attach
 * query values or a JSON body and return the Task from Sdk.ExecuteAsync unawaited.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class InterfaceConfigGlobalEndpoint : EndpointBase
    {
        public InterfaceConfigGlobalEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<InterfaceConfigGlobalInfo>> GetInterfaceConfigGlobalAsync(Guid interface_config_global_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "interfaceconfigglobals/{interface_config_global_id}";
            request.AddUrlSegment("interface_config_global_id", interface_config_global_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<InterfaceConfigGlobalInfo>>(request);
        }

        /// <summary>
        /// Paged search over all global configurations. The paging and sort values go out
        /// unchecked, and unlike the brand-scoped Find there are no id filters.
        /// </summary>
        public Task<ListResult<InterfaceConfigGlobalInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "interfaceconfigglobals";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<InterfaceConfigGlobalInfo>>(request);
        }

        /// <summary>
        /// The route has no id placeholder, so only the body describes the new record.
        /// </summary>
        public Task<ItemResult<InterfaceConfigGlobalInfo>> CreateInterfaceConfigGlobalAsync(InterfaceConfigGlobalInfo interfaceconfigglobal)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "interfaceconfigglobals";
            request.AddJsonBody(interfaceconfigglobal);

            return Sdk.ExecuteAsync<ItemResult<InterfaceConfigGlobalInfo>>(request);
        }

        /// <summary>
        /// The path id and the body are sent separately; nothing here checks that they match.
        /// </summary>
        public Task<ItemResult<InterfaceConfigGlobalInfo>> UpdateInterfaceConfigGlobalAsync(Guid interface_config_global_id, InterfaceConfigGlobalInfo interfaceconfigglobal)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "interfaceconfigglobals/{interface_config_global_id}";
            request.AddUrlSegment("interface_config_global_id", interface_config_global_id.ToString());
            request.AddJsonBody(interfaceconfigglobal);

            return Sdk.ExecuteAsync<ItemResult<InterfaceConfigGlobalInfo>>(request);
        }

        /// <summary>
        /// Returns an ActionResult rather than the removed record.
        /// </summary>
        public Task<ActionResult> DeleteInterfaceConfigGlobalAsync(Guid interface_config_global_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "interfaceconfigglobals/{interface_config_global_id}";
            request.AddUrlSegment("interface_config_global_id", interface_config_global_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
