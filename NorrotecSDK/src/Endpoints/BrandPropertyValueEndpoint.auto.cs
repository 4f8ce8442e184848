/*
 * Builds requests for brandpropertyvalues: listing by brand or by brand property choice, plus
 * single-item get, create, update and delete. The two list methods share the same paging
 * parameters, with defaults of skip 0, take 10, an empty order_by and descending false. They
 * differ only in which id fills the by_brand or by_brandpropertychoice path. Each method hands its
 * RestRequestEx to Sdk.ExecuteAsync and returns that task without awaiting it.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;



namespace Norrotec.SDK.Endpoints
{
public class BrandPropertyValueEndpoint : EndpointBase
{
	public BrandPropertyValueEndpoint(NorrotecSDK api) : base(api)
	{
	}

	/// <summary>
	/// Gets a brand property value
	/// </summary>
	public Task<ItemResult<BrandPropertyValueInfo>> GetBrandPropertyValueAsync(Guid brand_property_value_id)
	{
		var request = new RestRequestEx();
		request.Resource = "brandpropertyvalues/{brand_property_value_id}";
		// The value id is the only input, and it fills the single placeholder.
		request.AddUrlSegment("brand_property_value_id", brand_property_value_id.ToString());

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyValueInfo>>(request);
	}
	/// <summary>
	/// Get brand property values by a given brand
	/// </summary>
	public Task<ListResult<BrandPropertyValueInfo>> GetBrandPropertyValueByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
	{
		// This class has no keyword parameter and no general Find, so every list request goes
		// through a brand id or a choice id.
		var request = new RestRequestEx();
		request.Resource = "brandpropertyvalues/by_brand/{brand_id}";
		request.AddUrlSegment("brand_id", brand_id.ToString());
		request.AddParameter("skip", skip);
		request.AddParameter("take", take);
		request.AddParameter("order_by", order_by);
		request.AddParameter("descending", descending);

		return Sdk.ExecuteAsync<ListResult<BrandPropertyValueInfo>>(request);
	}
	/// <summary>
	/// Get brand property values by a given brand property choice
	/// </summary>
	public Task<ListResult<BrandPropertyValueInfo>> GetBrandPropertyValueByBrandPropertyChoiceAsync(Guid brand_property_choice_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
	{
		// Each paging argument has its own default. Passing only take 25 and descending true still
		// sends skip 0 and an empty order_by.
		var request = new RestRequestEx();
		request.Resource = "brandpropertyvalues/by_brandpropertychoice/{brand_property_choice_id}";
		request.AddUrlSegment("brand_property_choice_id", brand_property_choice_id.ToString());
		request.AddParameter("skip", skip);
		request.AddParameter("take", take);
		request.AddParameter("order_by", order_by);
		request.AddParameter("descending", descending);

		return Sdk.ExecuteAsync<ListResult<BrandPropertyValueInfo>>(request);
	}
	/// <summary>
	/// Creates a brand property value
	/// </summary>
	public Task<ItemResult<BrandPropertyValueInfo>> CreateBrandPropertyValueAsync(BrandPropertyValueInfo brandpropertyvalue)
	{
		var request = new RestRequestEx(Method.POST);
		request.Resource = "brandpropertyvalues";
		// No brand or choice id is in the path, so the JSON body is the only input for the new
		// value.
		request.AddJsonBody(brandpropertyvalue);

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyValueInfo>>(request);
	}
	/// <summary>
	/// Updates a brand property value
	/// </summary>
	public Task<ItemResult<BrandPropertyValueInfo>> UpdateBrandPropertyValueAsync(Guid brand_property_value_id, BrandPropertyValueInfo brandpropertyvalue)
	{
		// The path id names the value to update, and the body carries the new fields.
		var request = new RestRequestEx(Method.PUT);
		request.Resource = "brandpropertyvalues/{brand_property_value_id}";
		request.AddUrlSegment("brand_property_value_id", brand_property_value_id.ToString());
		request.AddJsonBody(brandpropertyvalue);

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyValueInfo>>(request);
	}
	/// <summary>
	/// Deletes a brand property value
	/// </summary>
	public Task<ActionResult> DeleteBrandPropertyValueAsync(Guid brand_property_value_id)
	{
		// Returns an ActionResult instead of the deleted value.
		var request = new RestRequestEx(Method.DELETE);
		request.Resource = "brandpropertyvalues/{brand_property_value_id}";
		request.AddUrlSegment("brand_property_value_id", brand_property_value_id.ToString());

		return Sdk.ExecuteAsync<ActionResult>(request);
	}
}
}
