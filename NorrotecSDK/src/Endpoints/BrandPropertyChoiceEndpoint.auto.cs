/*
 * Wraps the brandpropertychoices resource in request builders for getting, searching, creating,
 * updating, reprioritizing and deleting choices. Unlike the question paths, these paths have no
 * brand or version prefix. Each method builds a RestRequestEx, fills its placeholders from its
 * arguments, adds paging and filter parameters or a JSON body, and returns the task from
 * Sdk.ExecuteAsync. The class holds no fields of its own, so each call is independent.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;



namespace Norrotec.SDK.Endpoints
{
/// <summary>
/// The class is not partial, so all of its requests are defined in this one declaration.
/// </summary>
public class BrandPropertyChoiceEndpoint : EndpointBase
{
	/// <summary>
	/// Passes the api object to EndpointBase, which supplies the Sdk used by every method here.
	/// </summary>
	public BrandPropertyChoiceEndpoint(NorrotecSDK api) : base(api)
	{
	}

	/// <summary>
	/// Gets a brand property choice
	/// </summary>
	public Task<ItemResult<BrandPropertyChoiceInfo>> GetBrandPropertyChoiceAsync(Guid brand_property_choice_id)
	{
		var request = new RestRequestEx();
		request.Resource = "brandpropertychoices/{brand_property_choice_id}";
		request.AddUrlSegment("brand_property_choice_id", brand_property_choice_id.ToString());

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyChoiceInfo>>(request);
	}
	/// <summary>
	/// Find brand property choices
	/// </summary>
	public Task<ListResult<BrandPropertyChoiceInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_property_id = null)
	{
		// Calling Find() with no arguments sends skip 0, take 10, an empty keyword and order_by,
		// descending false and a null brand_property_id.
		var request = new RestRequestEx();
		request.Resource = "brandpropertychoices";
		request.AddParameter("skip", skip);
		request.AddParameter("take", take);
		request.AddParameter("order_by", order_by);
		request.AddParameter("descending", descending);
		request.AddParameter("keyword", keyword);
		// Here the property id goes in as a nullable parameter.
		// GetBrandPropertyChoiceByBrandPropertyAsync puts the same id in the path and has no
		// keyword.
		request.AddParameter("brand_property_id", brand_property_id);

		return Sdk.ExecuteAsync<ListResult<BrandPropertyChoiceInfo>>(request);
	}
	/// <summary>
	/// Gets brand property choice by brandProperty
	/// </summary>
	public Task<ListResult<BrandPropertyChoiceInfo>> GetBrandPropertyChoiceByBrandPropertyAsync(Guid brand_property_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
	{
		var request = new RestRequestEx();
		// Paging and sort parameters here match Find, minus keyword. The property id is required
		// because it fills the path.
		request.Resource = "brandpropertychoices/by_brandproperty/{brand_property_id}";
		request.AddUrlSegment("brand_property_id", brand_property_id.ToString());
		request.AddParameter("skip", skip);
		request.AddParameter("take", take);
		request.AddParameter("order_by", order_by);
		request.AddParameter("descending", descending);

		return Sdk.ExecuteAsync<ListResult<BrandPropertyChoiceInfo>>(request);
	}
	/// <summary>
	/// Creates a brand property choice
	/// </summary>
	public Task<ItemResult<BrandPropertyChoiceInfo>> CreateBrandPropertyChoiceAsync(BrandPropertyChoiceInfo brandpropertychoice)
	{
		var request = new RestRequestEx(Method.POST);
		request.Resource = "brandpropertychoices";
		// No id is in the path, so the JSON body is the only description of the new choice.
		request.AddJsonBody(brandpropertychoice);

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyChoiceInfo>>(request);
	}
	/// <summary>
	/// Updates a brand property choice
	/// </summary>
	public Task<ItemResult<BrandPropertyChoiceInfo>> UpdateBrandPropertyChoiceAsync(Guid brand_property_choice_id, BrandPropertyChoiceInfo brandpropertychoice)
	{
		var request = new RestRequestEx(Method.PUT);
		request.Resource = "brandpropertychoices/{brand_property_choice_id}";
		request.AddUrlSegment("brand_property_choice_id", brand_property_choice_id.ToString());
		request.AddJsonBody(brandpropertychoice);

		return Sdk.ExecuteAsync<ItemResult<BrandPropertyChoiceInfo>>(request);
	}
	/// <summary>
	/// Updates a property's priority
	/// </summary>
	public Task<ActionResult> UpdateBrandPropertyChoicePriorityAsync(Guid brand_property_choice_id, int priority)
	{
		var request = new RestRequestEx(Method.POST);
		// The priority goes in the path, not a body. For example, priority 3 gives
		// brandpropertychoices/{id}/update_priority/3 after int.ToString. The call is a POST and
		// returns only an ActionResult, not the updated choice.
		request.Resource = "brandpropertychoices/{brand_property_choice_id}/update_priority/{priority}";
		request.AddUrlSegment("brand_property_choice_id", brand_property_choice_id.ToString());
		request.AddUrlSegment("priority", priority.ToString());

		return Sdk.ExecuteAsync<ActionResult>(request);
	}
	/// <summary>
	/// Deletes a brand property choice
	/// </summary>
	public Task<ActionResult> DeleteBrandPropertyChoiceAsync(Guid brand_property_choice_id)
	{
		// Deleting returns an ActionResult, so callers get no copy of the removed choice.
		var request = new RestRequestEx(Method.DELETE);
		request.Resource = "brandpropertychoices/{brand_property_choice_id}";
		request.AddUrlSegment("brand_property_choice_id", brand_property_choice_id.ToString());

		return Sdk.ExecuteAsync<ActionResult>(request);
	}
}
}
