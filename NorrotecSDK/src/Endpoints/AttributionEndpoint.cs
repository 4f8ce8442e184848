using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{	
	/// <summary>
	/// Client for attributions. Brand filtering is offered two ways: as an optional query value in
	/// Find, or as a required path segment in GetAttributionByBrandAsync.
	/// </summary>
	public class AttributionEndpoint : EndpointBase
	{
	    public AttributionEndpoint(NorrotecSDK api) : base(api)
	    {}
	/// <summary>
	/// Gets Attribution 
	/// </summary>
	/// <param name="attribution_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<AttributionInfo>> GetAttributionAsync(Guid attribution_id)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "attributions/{attribution_id}",

			};
  			 request.AddUrlSegment("attribution_id", attribution_id.ToString()); 
 return Sdk.ExecuteAsync<ItemResult<AttributionInfo>>(request);
}

	/// <summary>
	/// Search 
	/// </summary>
	/// <param name="skip"> (optional, default to 0)</param>
	/// <param name="take"> (optional, default to 10)</param>
	/// <param name="order_by"> (optional, default to )</param>
	/// <param name="descending"> (optional, default to false)</param>
	/// <returns></returns>
    public Task<ListResult<AttributionInfo>> Find(int skip = 0, int take = 10, string keyword= "", string order_by = "",  bool descending = false,  Guid? brand_id = null)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "attributions",

			};
  			 // The brand_id value is nullable and always added, so leaving it out still sends the
  			 // parameter. Keyword search is available only through this method.
  			 request.AddParameter("skip", skip); 			request.AddParameter("take", take); 			request.AddParameter("order_by", order_by); 			request.AddParameter("descending", descending); 			request.AddParameter("keyword", keyword); 			request.AddParameter("brand_id", brand_id); 
 return Sdk.ExecuteAsync<ListResult<AttributionInfo>>(request);
}

	/// <summary>
	/// Gets Attribution by FK (Brand) 
	/// </summary>
	/// <param name="brand_id"> </param>
	/// <returns></returns>
    public Task<ListResult<AttributionInfo>> GetAttributionByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "attributions/by_brand/{brand_id}",

			};
  			  // Here the brand id is required and placed in the path. This overload accepts no
  			  // keyword.
  			  request.AddUrlSegment("brand_id", brand_id.ToString()); request.AddParameter("skip", skip); 			request.AddParameter("take", take); 			request.AddParameter("order_by", order_by); 			request.AddParameter("descending", descending); 
 return Sdk.ExecuteAsync<ListResult<AttributionInfo>>(request);
}

	/// <summary>
	/// Creates Attribution 
	/// </summary>
	/// <param name="attribution"> </param>
	/// <returns></returns>
    public Task<ItemResult<AttributionInfo>> CreateAttributionAsync(AttributionInfo attribution)
    {
		var request = new RestRequestEx(Method.POST)
		{
				Resource = "attributions",

			};
  			request.AddJsonBody(attribution); 
 return Sdk.ExecuteAsync<ItemResult<AttributionInfo>>(request);
}

	/// <summary>
	/// Updates Attribution 
	/// </summary>
	/// <param name="attribution_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<AttributionInfo>> UpdateAttributionAsync(Guid attribution_id,AttributionInfo attribution)
    {
		var request = new RestRequestEx(Method.PUT)
		{
				Resource = "attributions/{attribution_id}",

			};
  			 // The id selects the record in the path, and the JSON body carries the new values.
  			 request.AddUrlSegment("attribution_id", attribution_id.ToString()); request.AddJsonBody(attribution); 
 return Sdk.ExecuteAsync<ItemResult<AttributionInfo>>(request);
}

	/// <summary>
	/// Deletes Attribution 
	/// </summary>
	/// <param name="attribution_id"> </param>
	/// <returns></returns>
    public Task<ActionResult> DeleteAttributionAsync(Guid attribution_id)
    {
		var request = new RestRequestEx(Method.DELETE)
		{
				Resource = "attributions/{attribution_id}",

			};
  			 request.AddUrlSegment("attribution_id", attribution_id.ToString()); 
 // Delete returns only an ActionResult, not the removed record.
 return Sdk.ExecuteAsync<ActionResult>(request);
}

	}
}
