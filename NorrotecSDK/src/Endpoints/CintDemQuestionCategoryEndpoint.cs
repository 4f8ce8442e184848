using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle cintdemquestioncategory calls.
	/// </summary>
	public class CintDemQuestionCategoryEndpoint : EndpointBase
	{
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public CintDemQuestionCategoryEndpoint(NorrotecSDK api) : base(api) { }
		
		/// <summary>
		/// Retrieves the specified CintDemQuestionCategory.
		/// </summary>
		/// <param name="cint_dem_question_category_id">The primary key for CintDemQuestionCategory.</param>
		public Task<ItemResult<CintDemQuestionCategoryInfo>> GetCintDemQuestionCategoryAsync(Guid cint_dem_question_category_id)
		{
			// These routes have no version prefix and no brand id, unlike the brand folder routes.
			var request = new RestRequestEx(Method.GET);
			// GET, PUT and DELETE share this path and differ only by HTTP method; the placeholder
			// name must match the AddUrlSegment name exactly.
			request.Resource = "cintdemquestioncategories/{cint_dem_question_category_id}";			
			request.AddUrlSegment("cint_dem_question_category_id", cint_dem_question_category_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<CintDemQuestionCategoryInfo>>(request);
		}


		/// <summary>
		/// Searches for cintdemquestioncategories.
		/// </summary>
		/// <param name="skip">The number of table rows to exclude before returning results. Skip is for paginating among data.</param>
		/// <param name="take">The number of table rows to return. Take is for paginating among data.</param>
		/// <param name="keyword">Text search on CintDemQuestionCategoryName.</param>
		/// <param name="order_by">Column to order by.</param>
		/// <param name="descending">Enumerates descending order if true; otherwise, ascending.</param>
		public Task<ListResult<CintDemQuestionCategoryInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
		{
			// Paging is offset based: the defaults ask for the first 10 rows.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "cintdemquestioncategories";
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// Empty order_by and keyword are still sent, so the service decides what an empty
			// value means.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<CintDemQuestionCategoryInfo>>(request);
		}


		/// <summary>
		/// Creates CintDemQuestionCategory
		/// </summary>
		/// <param name="cintdemquestioncategory">The cintdemquestioncategory payload.</param>
		public Task<ItemResult<CintDemQuestionCategoryInfo>> CreateCintDemQuestionCategoryAsync(CintDemQuestionCategoryInfo cintdemquestioncategory)
		{
			// POST to the collection route creates; GET on the same route is Find.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "cintdemquestioncategories";
			request.AddJsonBody(cintdemquestioncategory);
			return Sdk.ExecuteAsync<ItemResult<CintDemQuestionCategoryInfo>>(request);
		}


		/// <summary>
		/// Updates CintDemQuestionCategory
		/// </summary>
		/// <param name="cint_dem_question_category_id">The primary key for cint_dem_question_category_id.</param>
		/// <param name="cintdemquestioncategory">The cintdemquestioncategory payload.</param>
		public Task<ItemResult<CintDemQuestionCategoryInfo>> UpdateCintDemQuestionCategoryAsync(Guid cint_dem_question_category_id, CintDemQuestionCategoryInfo cintdemquestioncategory)
		{
			// The id in the path names the record to change, independent of any id carried in the
			// payload.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "cintdemquestioncategories/{cint_dem_question_category_id}";
			request.AddUrlSegment("cint_dem_question_category_id", cint_dem_question_category_id.ToString());
			request.AddJsonBody(cintdemquestioncategory);
			return Sdk.ExecuteAsync<ItemResult<CintDemQuestionCategoryInfo>>(request);
		}


		/// <summary>
		/// Deletes a CintDemQuestionCategory
		/// </summary>
		/// <param name="cint_dem_question_category_id">The primary key for item.</param>
		public Task<ActionResult> DeleteCintDemQuestionCategoryAsync(Guid cint_dem_question_category_id)
		{
			// The result is an ActionResult with no item, so the deleted record is not returned.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "cintdemquestioncategories/{cint_dem_question_category_id}";
			request.AddUrlSegment("cint_dem_question_category_id", cint_dem_question_category_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
