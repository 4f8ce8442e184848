using RestSharp;
using Norrotec.SDK.Utility.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Class to expose DimensionConfigEndpoint specific API calls
    /// </summary>
	public class DimensionConfigEndpoint: EndpointBase
	{
		/// <summary>
		/// API call GetDimensionConfig
		/// </summary>
		/// <param name="dimension_config_id">The ID of this dimension_config</param>
		public Task<ItemResult<DimensionConfigInfo>> GetDimensionConfigAsync(Guid dimension_config_id)
		{
			// Same route pattern as the other reference endpoints: a plural resource name plus the
			// id.
			var request=new RestRequestEx() {Resource="dimensionconfigs/{dimension_config_id}"};
			request.AddUrlSegment("dimension_config_id", dimension_config_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<DimensionConfigInfo>>(request);
		}

		/// <summary>
		/// API call Find
		/// </summary>
		/// <param name="skip">The generic skip take modifiers for segmenting your query</param>
		/// <param name="take">The generic skip take modifiers for segmenting your query</param>
		/// <param name="keyword">The generic free text keyword mixin</param>
		/// <param name="order_by">The generic ordering</param>
		/// <param name="descending">The generic ordering</param>
		public Task<ListResult<DimensionConfigInfo>> Find(Int32 skip=0,Int32 take=10,String keyword="", String order_by= "", Boolean descending= false)
		{
			var request=new RestRequestEx() {Resource="dimensionconfigs"};
			// Defaults give skip 0 and take 10, so a bare Find() returns at most the first ten
			// records.
			request.AddParameter("skip", skip); request.AddParameter("take", take); request.AddParameter("order_by", order_by); request.AddParameter("descending", descending); request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<DimensionConfigInfo>>(request);
		}

		/// <summary>
		/// API call CreateDimensionConfig
		/// </summary>
		/// <param name="dimensionconfig"></param>
		public Task<ItemResult<DimensionConfigInfo>> CreateDimensionConfigAsync(DimensionConfigInfo dimensionconfig)
		{
			// The body is the same DimensionConfigInfo type used for replies, so a fetched object
			// can be sent back after editing.
			var request=new RestRequestEx() {Resource="dimensionconfigs",Method=RestSharp.Method.POST};
			request.AddJsonBody(dimensionconfig);
			return Sdk.ExecuteAsync<ItemResult<DimensionConfigInfo>>(request);
		}

		/// <summary>
		/// API call UpdateDimensionConfig
		/// </summary>
		/// <param name="dimension_config_id">The ID of this dimension_config</param>
		/// <param name="dimensionconfig"></param>
		public Task<ItemResult<DimensionConfigInfo>> UpdateDimensionConfigAsync(Guid dimension_config_id, DimensionConfigInfo dimensionconfig)
		{
			// PUT replaces the record by the path id; the reply carries the record as the server
			// stored it.
			var request=new RestRequestEx() {Resource="dimensionconfigs/{dimension_config_id}",Method=RestSharp.Method.PUT};
			request.AddUrlSegment("dimension_config_id", dimension_config_id.ToString()); request.AddJsonBody(dimensionconfig);
			return Sdk.ExecuteAsync<ItemResult<DimensionConfigInfo>>(request);
		}

		/// <summary>
		/// API call DeleteDimensionConfig
		/// </summary>
		/// <param name="dimension_config_id">The ID of this dimension_config</param>
		public Task<ActionResult> DeleteDimensionConfigAsync(Guid dimension_config_id)
		{
			// A DELETE with only the id in the path; there is no soft delete option here.
			var request=new RestRequestEx() {Resource="dimensionconfigs/{dimension_config_id}",Method=RestSharp.Method.DELETE};
			request.AddUrlSegment("dimension_config_id", dimension_config_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="DimensionConfigEndpoint"/> class
        /// </summary>
        /// <param name="api"></param>
        public DimensionConfigEndpoint(NorrotecSDK api) : base (api)
		{
		}
	}
}
