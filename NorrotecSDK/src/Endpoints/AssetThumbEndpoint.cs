/*
 * Wraps the assetthumbs resource: single-record fetch, create, replace and delete keyed by thumb
 * id, plus a paged listing filtered by asset id. Every method fills a RestRequestEx with a verb, a
 * path template and path segments, query parameters or a JSON body. It then returns the
 * Sdk.ExecuteAsync task unawaited, typed as ItemResult, ListResult or ActionResult.
 */
using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{	
	public class AssetThumbEndpoint : EndpointBase
	{
	    public AssetThumbEndpoint(NorrotecSDK api) : base(api)
	    {}
	/// <summary>
	/// Gets AssetThumb 
	/// </summary>
	/// <param name="asset_thumb_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<AssetThumbInfo>> GetAssetThumbAsync(Guid asset_thumb_id)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "assetthumbs/{asset_thumb_id}",

			};
  			 request.AddUrlSegment("asset_thumb_id", asset_thumb_id.ToString()); 
 return Sdk.ExecuteAsync<ItemResult<AssetThumbInfo>>(request);
}

	/// <summary>
	/// Gets AssetThumb by FK (Asset) 
	/// </summary>
	/// <param name="asset_id"> </param>
	/// <returns></returns>
    public Task<ListResult<AssetThumbInfo>> GetAssetThumbByAssetAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
    {
		// Unlike the other calls, this one is keyed by the owning asset's id and yields a
		// ListResult.
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "assetthumbs/by_asset/{asset_id}",

			};
  			  // The asset id fills the path, while skip, take, order_by and descending go to the
  			  // query string of this GET; with the defaults that is skip 0, take 10, an empty
  			  // order_by and descending false.
  			  request.AddUrlSegment("asset_id", asset_id.ToString()); request.AddParameter("skip", skip); 			request.AddParameter("take", take); 			request.AddParameter("order_by", order_by); 			request.AddParameter("descending", descending); 
 return Sdk.ExecuteAsync<ListResult<AssetThumbInfo>>(request);
}

	/// <summary>
	/// Creates AssetThumb 
	/// </summary>
	/// <param name="assetthumb"> </param>
	/// <returns></returns>
    public Task<ItemResult<AssetThumbInfo>> CreateAssetThumbAsync(AssetThumbInfo assetthumb)
    {
		var request = new RestRequestEx(Method.POST)
		{
				Resource = "assetthumbs",

			};
  			// POST carries no id in the path; only the JSON-serialized record is sent.
  			request.AddJsonBody(assetthumb); 
 return Sdk.ExecuteAsync<ItemResult<AssetThumbInfo>>(request);
}

	/// <summary>
	/// Updates AssetThumb 
	/// </summary>
	/// <param name="asset_thumb_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<AssetThumbInfo>> UpdateAssetThumbAsync(Guid asset_thumb_id,AssetThumbInfo assetthumb)
    {
		var request = new RestRequestEx(Method.PUT)
		{
				Resource = "assetthumbs/{asset_thumb_id}",

			};
  			 // The placeholder name asset_thumb_id must match the braces in Resource for the id to
  			 // be substituted.
  			 request.AddUrlSegment("asset_thumb_id", asset_thumb_id.ToString()); request.AddJsonBody(assetthumb); 
 return Sdk.ExecuteAsync<ItemResult<AssetThumbInfo>>(request);
}

	/// <summary>
	/// Deletes AssetThumb 
	/// </summary>
	/// <param name="asset_thumb_id"> </param>
	/// <returns></returns>
    public Task<ActionResult> DeleteAssetThumbAsync(Guid asset_thumb_id)
    {
		var request = new RestRequestEx(Method.DELETE)
		{
				Resource = "assetthumbs/{asset_thumb_id}",

			};
  			 request.AddUrlSegment("asset_thumb_id", asset_thumb_id.ToString()); 
 // Delete is typed ActionResult, with no thumb record in the result.
 return Sdk.ExecuteAsync<ActionResult>(request);
}

	}
}
