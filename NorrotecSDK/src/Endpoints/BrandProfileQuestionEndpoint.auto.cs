/*
 * Builds the basic get, create, update and delete requests for brand profile questions that belong
 * to one brand. The constructor for this partial class is in the other half of the class. Each
 * method creates a RestRequestEx and sets a resource template under brandprofilequestions/v2. It
 * fills the placeholders from Guid arguments, attaches the model as a JSON body for create and
 * update, and returns the task from Sdk.ExecuteAsync without awaiting it. The class keeps no
 * fields, so the methods can be called in any order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;



namespace Norrotec.SDK.Endpoints
{
public partial class BrandProfileQuestionEndpoint : EndpointBase
{
	/// <summary>
	/// Returns a single brand profile question
	/// </summary>
	public Task<ItemResult<BrandProfileQuestionInfo>> GetBrandProfileQuestionAsync(Guid brand_id, Guid brand_profile_question_id)
	{
		var request = new RestRequestEx();
		// Each placeholder in the template is filled by the AddUrlSegment call of the same name,
		// using the Guid's default ToString form.
		request.Resource = "brandprofilequestions/v2/{brand_id}/{brand_profile_question_id}";
		request.AddUrlSegment("brand_id", brand_id.ToString());
		request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());

		return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionInfo>>(request);
	}
	/// <summary>
	/// Creates a brand profile question
	/// </summary>
	public Task<ItemResult<BrandProfileQuestionInfo>> CreateBrandProfileQuestionAsync(Guid brand_id, BrandProfileQuestionInfo brandprofilequestion)
	{
		// Create has no question id in the path, so the brand id alone says where the new question
		// goes.
		var request = new RestRequestEx(Method.POST);
		request.Resource = "brandprofilequestions/v2/{brand_id}";
		request.AddUrlSegment("brand_id", brand_id.ToString());
		request.AddJsonBody(brandprofilequestion);

		return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionInfo>>(request);
	}
	/// <summary>
	/// Updates a brand profile question
	/// </summary>
	public Task<ItemResult<BrandProfileQuestionInfo>> UpdateBrandProfileQuestionAsync(Guid brand_id, Guid brand_profile_question_id, BrandProfileQuestionInfo brandprofilequestion)
	{
		var request = new RestRequestEx(Method.PUT);
		request.Resource = "brandprofilequestions/v2/{brand_id}/{brand_profile_question_id}";
		// The question segment is added before the brand segment here. Placeholders are matched by
		// name, so this order gives the same URL as the get method.
		request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());
		request.AddUrlSegment("brand_id", brand_id.ToString());
		request.AddJsonBody(brandprofilequestion);

		return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionInfo>>(request);
	}
	/// <summary>
	/// Deletes a brand profile question.
	/// </summary>
	public Task<ActionResult> DeleteBrandProfileQuestionAsync(Guid brand_id, Guid brand_profile_question_id)
	{
		var request = new RestRequestEx(Method.DELETE);
		request.Resource = "brandprofilequestions/v2/{brand_id}/{brand_profile_question_id}";
		request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());
		request.AddUrlSegment("brand_id", brand_id.ToString());

		// Delete returns an ActionResult rather than an ItemResult, so no question data comes
		// back.
		return Sdk.ExecuteAsync<ActionResult>(request);
	}
}
}
