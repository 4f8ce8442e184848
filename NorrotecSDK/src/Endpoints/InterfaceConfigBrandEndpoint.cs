/*
 * Sends requests to the interfaceconfigbrands/v2 routes for configurations owned by one brand:
 * lookup by id, filtered paged search, create, update and delete. Each method builds a fresh
 * request, fills {brand_id} and, where the route has it, {interface_config_brand_id}, then adds
 * query values or a JSON body. It returns the Task from Sdk.ExecuteAsync without awaiting it.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class InterfaceConfigBrandEndpoint : EndpointBase
    {
        public InterfaceConfigBrandEndpoint(NorrotecSDK api) : base(api)
        {

        }

        /// <summary>
        /// Both ids go in the path, so a config is reached only through its owning brand's route.
        /// </summary>
        public Task<ItemResult<InterfaceConfigBrandInfo>> GetInterfaceConfigBrandAsync(Guid brand_id, Guid interface_config_brand_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "interfaceconfigbrands/v2/{brand_id}/{interface_config_brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("interface_config_brand_id", interface_config_brand_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<InterfaceConfigBrandInfo>>(request);
        }

        /// <summary>
        /// Search within one brand. The paging and sort values are sent as given with no local
        /// checks, so out-of-range values show up only in the server response. mission_id,
        /// action_id and user_id_creator are optional nullable filters passed straight through, and
        /// results come back as a ListResult.
        /// </summary>
        public Task<ListResult<InterfaceConfigBrandInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? mission_id = null, Guid? action_id = null, Guid? user_id_creator = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "interfaceconfigbrands/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("mission_id", mission_id);
            request.AddParameter("action_id", action_id);
            request.AddParameter("user_id_creator", user_id_creator);

            return Sdk.ExecuteAsync<ListResult<InterfaceConfigBrandInfo>>(request);
        }

        /// <summary>
        /// Posts to the brand collection route; no config id goes in the path.
        /// </summary>
        public Task<ItemResult<InterfaceConfigBrandInfo>> CreateInterfaceConfigBrandAsync(Guid brand_id, InterfaceConfigBrandInfo interfaceconfigbrand)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "interfaceconfigbrands/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(interfaceconfigbrand);

            return Sdk.ExecuteAsync<ItemResult<InterfaceConfigBrandInfo>>(request);
        }

        /// <summary>
        /// The path id and the body are sent separately; nothing here checks that they agree.
        /// </summary>
        public Task<ItemResult<InterfaceConfigBrandInfo>> UpdateInterfaceConfigBrandAsync(Guid brand_id, Guid interface_config_brand_id, InterfaceConfigBrandInfo interfaceconfigbrand)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "interfaceconfigbrands/v2/{brand_id}/{interface_config_brand_id}";
            // Placeholder order is irrelevant, since both segments are filled by name.
            request.AddUrlSegment("interface_config_brand_id", interface_config_brand_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(interfaceconfigbrand);

            return Sdk.ExecuteAsync<ItemResult<InterfaceConfigBrandInfo>>(request);
        }

        /// <summary>
        /// The response type is ActionResult only, with no configuration returned.
        /// </summary>
        public Task<ActionResult> DeleteInterfaceConfigBrandAsync(Guid brand_id, Guid interface_config_brand_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "interfaceconfigbrands/v2/{brand_id}/{interface_config_brand_id}";
            request.AddUrlSegment("interface_config_brand_id", interface_config_brand_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
