using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// PerformanceTierConfig 
    /// </summary>
    public class PerformanceTierConfigEndpoint : EndpointBase
    { 
        /// <summary>
        /// Performance tier configs are handled by their own id and listed per performance tier.
        /// </summary>
        public PerformanceTierConfigEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Gets an existing performance tier config
        /// </summary>
        /// <param name="performance_tier_config_id">The performance tier config id</param>
        public Task<ItemResult<PerformanceTierConfigInfo>> GetPerformanceTierConfigAsync(System.Guid performance_tier_config_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "performancetierconfigs/{performance_tier_config_id}";
            // The segment name must match the long placeholder exactly, or the placeholder text
            // stays in the path.
            request.AddUrlSegment("performance_tier_config_id", performance_tier_config_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<PerformanceTierConfigInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing performance tier configs
        /// </summary>
        /// <param name="performance_tier_id">The performance tier id</param>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        public Task<ListResult<PerformanceTierConfigInfo>> GetPerformanceTierConfigByPerformanceTierAsync(System.Guid performance_tier_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "performancetierconfigs/by_performancetier/{performance_tier_id}";
            // The tier id scopes the listing; its placeholder differs from the config id used
            // elsewhere.
            request.AddUrlSegment("performance_tier_id", performance_tier_id.ToString());
            
            // Defaults of skip 0 and take 10 return the first ten configs of that tier.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // An empty order_by is sent as is, so the service picks the order.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            
            return Sdk.ExecuteAsync<ListResult<PerformanceTierConfigInfo>>(request);
        }

        /// <summary>
        /// Creates a new performance tier config
        /// </summary>
        /// <param name="performancetierconfig">The performancetierconfig object</param>
        public Task<ItemResult<PerformanceTierConfigInfo>> CreatePerformanceTierConfigAsync(PerformanceTierConfigInfo performancetierconfig)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "performancetierconfigs";
            
            // The config object is serialized whole as the JSON body.
            request.AddJsonBody(performancetierconfig);
            
            return Sdk.ExecuteAsync<ItemResult<PerformanceTierConfigInfo>>(request);
        }

        /// <summary>
        /// Updates a new performance tier config
        /// </summary>
        /// <param name="performance_tier_config_id">Performance tier config id</param>
        /// <param name="performancetierconfig">The performancetierconfig object</param>
        public Task<ItemResult<PerformanceTierConfigInfo>> UpdatePerformanceTierConfigAsync(System.Guid performance_tier_config_id, PerformanceTierConfigInfo performancetierconfig)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "performancetierconfigs/{performance_tier_config_id}";
            // The path id selects the config, and the body supplies its new values.
            request.AddUrlSegment("performance_tier_config_id", performance_tier_config_id.ToString());
            
            request.AddJsonBody(performancetierconfig);
            
            return Sdk.ExecuteAsync<ItemResult<PerformanceTierConfigInfo>>(request);
        }

        /// <summary>
        /// Deletes a performance tier config
        /// </summary>
        /// <param name="performance_tier_config_id">The performance tier config id</param>
        public Task<ActionResult> DeletePerformanceTierConfigAsync(System.Guid performance_tier_config_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "performancetierconfigs/{performance_tier_config_id}";
            // Returns only an ActionResult, so the removed config is not sent back.
            request.AddUrlSegment("performance_tier_config_id", performance_tier_config_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
