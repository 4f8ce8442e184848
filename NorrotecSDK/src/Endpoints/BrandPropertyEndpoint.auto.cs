/*
 * Provides request builders for the brandproperties resource: get by id, paged keyword search,
 * create, update, priority change and delete. Each call sets a path under brandproperties and
 * fills {brand_property_id} or {priority} with AddUrlSegment. It then adds request parameters or a
 * JSON body and returns the unawaited task from Sdk.ExecuteAsync. The class keeps no state, so it
 * needs no particular call order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;



namespace Norrotec.SDK.Endpoints
{
public class BrandPropertyEndpoint : EndpointBase
{
	public BrandPropertyEndpoint(NorrotecSDK api) : base(api)
	{
	}

	/// <summary>
	/// Gets a brand property
	/// </summary>
	public Task<ItemResult<BrandPropertyInfo>> GetBrandPropertyAsync(Guid brand_property_id)
	{
		var request = new RestRequestEx();
		request.Resource = "brandproperties/{brand_property_id}";
		request.AddUrlSegment("brand_property_id", brand_property_id.ToString());

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyInfo>>(request);
	}
	/// <summary>
	/// Find brand properties
	/// </summary>
	public Task<ListResult<BrandPropertyInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
	{
		var request = new RestRequestEx();
		request.Resource = "brandproperties";
		request.AddParameter("skip", skip);
		request.AddParameter("take", take);
		request.AddParameter("order_by", order_by);
		request.AddParameter("descending", descending);
		// Only keyword and the sort and paging values shape this search. There is no id filter,
		// unlike the Find on BrandPropertyChoiceEndpoint.
		request.AddParameter("keyword", keyword);

		return Sdk.ExecuteAsync<ListResult<BrandPropertyInfo>>(request);
	}
	/// <summary>
	/// Creates a brand property
	/// </summary>
	public Task<ItemResult<BrandPropertyInfo>> CreateBrandPropertyAsync(BrandPropertyInfo brandproperty)
	{
		var request = new RestRequestEx(Method.POST);
		request.Resource = "brandproperties";
		// The model goes as JSON with no id in the path. The id of an existing property is given
		// only through the path argument of UpdateBrandPropertyAsync.
		request.AddJsonBody(brandproperty);

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyInfo>>(request);
	}
	/// <summary>
	/// Updates a brand property
	/// </summary>
	public Task<ItemResult<BrandPropertyInfo>> UpdateBrandPropertyAsync(Guid brand_property_id, BrandPropertyInfo brandproperty)
	{
		// The path id names the property to change, and the body carries its new fields.
		var request = new RestRequestEx(Method.PUT);
		request.Resource = "brandproperties/{brand_property_id}";
		request.AddUrlSegment("brand_property_id", brand_property_id.ToString());
		request.AddJsonBody(brandproperty);

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyInfo>>(request);
	}
	/// <summary>
	/// Updates a property's priority
	/// </summary>
	public Task<ActionResult> UpdateBrandPropertyPriorityAsync(Guid brand_property_id, int priority)
	{
		var request = new RestRequestEx(Method.POST);
		// The new priority is part of the URL, for example update_priority/5 for priority 5. The
		// call returns only an ActionResult.
		request.Resource = "brandproperties/{brand_property_id}/update_priority/{priority}";
		request.AddUrlSegment("brand_property_id", brand_property_id.ToString());
		request.AddUrlSegment("priority", priority.ToString());

		return Sdk.ExecuteAsync<ActionResult>(request);
	}
	/// <summary>
	/// Deletes a brand property
	/// </summary>
	public Task<ActionResult> DeleteBrandPropertyAsync(Guid brand_property_id)
	{
		// The DELETE path matches the get and update path; only the HTTP method differs.
		var request = new RestRequestEx(Method.DELETE);
		request.Resource = "brandproperties/{brand_property_id}";
		request.AddUrlSegment("brand_property_id", brand_property_id.ToString());

		return Sdk.ExecuteAsync<ActionResult>(request);
	}
}
}
