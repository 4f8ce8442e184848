using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle cintdemquestion calls.
	/// </summary>
	public class CintDemQuestionEndpoint : EndpointBase
	{
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public CintDemQuestionEndpoint(NorrotecSDK api) : base(api) { }
		
		/// <summary>
		/// Retrieves the specified CintDemQuestion.
		/// </summary>
		/// <param name="cint_dem_question_id">The primary key for CintDemQuestion.</param>
		public Task<ItemResult<CintDemQuestionInfo>> GetCintDemQuestionAsync(Guid cint_dem_question_id)
		{
			// These routes have no version prefix and no brand id, unlike the brand folder routes.
			var request = new RestRequestEx(Method.GET);
			// GET, PUT and DELETE share this path and differ only by HTTP method.
			request.Resource = "cintdemquestions/{cint_dem_question_id}";			
			request.AddUrlSegment("cint_dem_question_id", cint_dem_question_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<CintDemQuestionInfo>>(request);
		}


		/// <summary>
		/// Searches for cintdemquestions.
		/// </summary>
		/// <param name="skip">The number of table rows to exclude before returning results. Skip is for paginating among data.</param>
		/// <param name="take">The number of table rows to return. Take is for paginating among data.</param>
		/// <param name="keyword">Text search on CintQuestionName.</param>
		/// <param name="order_by">Column to order by.</param>
		/// <param name="descending">Enumerates descending order if true; otherwise, ascending.</param>
		public Task<ListResult<CintDemQuestionInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
		{
			// Paging is offset based: skip 0 with take 10 asks for the first ten rows.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "cintdemquestions";
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// Empty order_by and keyword are still sent, so the service decides what an empty
			// value means.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<CintDemQuestionInfo>>(request);
		}


		/// <summary>
		/// Creates CintDemQuestion
		/// </summary>
		/// <param name="cintdemquestion">The cintdemquestion payload.</param>
		public Task<ItemResult<CintDemQuestionInfo>> CreateCintDemQuestionAsync(CintDemQuestionInfo cintdemquestion)
		{
			// POST to the collection route creates; GET on the same route is Find.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "cintdemquestions";
			request.AddJsonBody(cintdemquestion);
			return Sdk.ExecuteAsync<ItemResult<CintDemQuestionInfo>>(request);
		}


		/// <summary>
		/// Updates CintDemQuestion
		/// </summary>
		/// <param name="cint_dem_question_id">The primary key for cint_dem_question_id.</param>
		/// <param name="cintdemquestion">The cintdemquestion payload.</param>
		public Task<ItemResult<CintDemQuestionInfo>> UpdateCintDemQuestionAsync(Guid cint_dem_question_id, CintDemQuestionInfo cintdemquestion)
		{
			// The id in the path names the record to change, independent of any id carried in the
			// payload.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "cintdemquestions/{cint_dem_question_id}";
			request.AddUrlSegment("cint_dem_question_id", cint_dem_question_id.ToString());
			request.AddJsonBody(cintdemquestion);
			return Sdk.ExecuteAsync<ItemResult<CintDemQuestionInfo>>(request);
		}


		/// <summary>
		/// Deletes a CintDemQuestion
		/// </summary>
		/// <param name="cint_dem_question_id">The primary key for item.</param>
		public Task<ActionResult> DeleteCintDemQuestionAsync(Guid cint_dem_question_id)
		{
			// The result is an ActionResult with no item, so the deleted record is not returned.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "cintdemquestions/{cint_dem_question_id}";
			request.AddUrlSegment("cint_dem_question_id", cint_dem_question_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
