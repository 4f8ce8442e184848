using Norrotec.SDK.Models;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class BrandClusterSettingEndpoint : EndpointBase
    {
        public BrandClusterSettingEndpoint(NorrotecSDK api) : base(api)
		{
        }

        /// <summary>
        /// Returns brand cluster setting by the specified identifier.
        /// </summary>
        /// <param name="brand_cluster_setting_id">The unique identifier of the brand cluster setting to retrieve.</param>
        public Task<ItemResult<BrandClusterSettingInfo>> GetBrandClusterSettingAsync(Guid brand_cluster_setting_id)
        {
			// The id fills the {brand_cluster_setting_id} placeholder, so both names must match
			// exactly.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandclustersettings/{brand_cluster_setting_id}";
							request.AddUrlSegment("brand_cluster_setting_id", brand_cluster_setting_id.ToString());
				

			// The task is returned unawaited, and the caller awaits it.
			return Sdk.ExecuteAsync<ItemResult<BrandClusterSettingInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of brand cluster setting.
        /// </summary>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="keyword">keyword that looking for.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        /// <param name="brand_cluster_group_id">The unique identifier of the brand cluster group to filter.</param>
        public Task<ListResult<BrandClusterSettingInfo>> Find(
			int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? brand_cluster_group_id = null)
        {
			// Find returns a Task like the Async methods despite its name, so callers must await
			// it. Every filter goes in the query string on the collection path.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandclustersettings";
				// Paging is by offset, so skip 20 with take 10 returns items 21 to 30.
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
						// An empty keyword is still sent as a parameter, as is an empty order_by.
						request.AddParameter("keyword", keyword);
					// The nullable group id is passed as is, so a null value reaches AddParameter.
					// A group can also be filtered through the by_clustergroup path.
					request.AddParameter("brand_cluster_group_id", brand_cluster_group_id);
			
			return Sdk.ExecuteAsync<ListResult<BrandClusterSettingInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of brand cluster setting by the specifed brand cluster group.
        /// </summary>
        /// <param name="brand_cluster_group_id">The unique identifier of the brand cluster group.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<BrandClusterSettingInfo>> GetBrandClusterSettingByClusterGroupAsync(
            Guid brand_cluster_group_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// This applies the same filter as Find's brand_cluster_group_id, but here the id is
			// required and sent as a path segment.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandclustersettings/by_clustergroup/{brand_cluster_group_id}";
						request.AddUrlSegment("brand_cluster_group_id", brand_cluster_group_id.ToString());
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<BrandClusterSettingInfo>>(request);
        }


        /// <summary>
        /// Create a new brand cluster setting entry.
        /// </summary>
        /// <param name="brandclustersetting">A brand cluster setting object to be created</param>
        public Task<ItemResult<BrandClusterSettingInfo>> CreateBrandClusterSettingAsync(BrandClusterSettingInfo brandclustersetting)
        {
			// POST goes to the collection path with no id segment, and the object is serialized as
			// the JSON body.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "brandclustersettings";
       	    request.AddJsonBody(brandclustersetting);
			return Sdk.ExecuteAsync<ItemResult<BrandClusterSettingInfo>>(request);
        }

        
        /// <summary>
        /// Updates the brand cluster setting by the specified identifier.
        /// </summary>
        /// <param name="brand_cluster_setting_id">The unique identifier of the brand cluster setting to update.</param>
        /// <param name="brandclustersetting">The brand cluster setting object containing desired updated values.</param>
        public Task<ItemResult<BrandClusterSettingInfo>> UpdateBrandClusterSettingAsync(Guid brand_cluster_setting_id, BrandClusterSettingInfo brandclustersetting)
        {
			// The URL id and the body are sent independently. This method does not check that they
			// agree.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "brandclustersettings/{brand_cluster_setting_id}";
							request.AddUrlSegment("brand_cluster_setting_id", brand_cluster_setting_id.ToString());
						request.AddJsonBody(brandclustersetting);

			return Sdk.ExecuteAsync<ItemResult<BrandClusterSettingInfo>>(request);
        }

        
        /// <summary>
        /// Deletes the brand cluster setting by the specified identifier.
        /// </summary>
        /// <param name="brand_cluster_setting_id">The unique identifier of the brand cluster setting to delete.</param>
        public Task<ActionResult> DeleteBrandClusterSettingAsync(Guid brand_cluster_setting_id)
        {
			// This returns an ActionResult, not an ItemResult of the setting.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "brandclustersettings/{brand_cluster_setting_id}";
				 				request.AddUrlSegment("brand_cluster_setting_id", brand_cluster_setting_id.ToString());
						
			return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
