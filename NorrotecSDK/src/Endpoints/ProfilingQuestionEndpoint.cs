/*
 * Wraps the profilingquestions REST resource: get by id, paged lists by brand and by user, create,
 * replace and delete. Each method builds a new RestRequestEx, fills {name} path tokens from Guids,
 * and adds either paging parameters or a JSON body. It returns the task from Sdk.ExecuteAsync
 * unawaited, so nothing runs after the request is handed over.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;

using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
	public class ProfilingQuestionEndpoint : EndpointBase
	{
		public ProfilingQuestionEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// The id fills the path token in its default hyphenated Guid form.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionInfo>> GetProfilingQuestionAsync(Guid profiling_question_id)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestions/{profiling_question_id}";
			req.AddUrlSegment("profiling_question_id", profiling_question_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionInfo>>(req);
		}

		/// <summary>
		/// Skip is an offset and take a page size: skip=30 with take=10 yields items 31 to 40. An
		/// empty order_by is still sent as a parameter.
		/// </summary>
		public Task<ListResult<ProfilingQuestionInfo>> GetProfilingQuestionByBrandIdStorageAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestions/by_brandidstorage/{brand_id}";
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			return Sdk.ExecuteAsync<ListResult<ProfilingQuestionInfo>>(req);
		}

		/// <summary>
		/// The Guid is placed under the by_user route through the profiling_question_tier_id token,
		/// whose name matches the placeholder in the resource string. Paging works as in the brand
		/// list.
		/// </summary>
		public Task<ListResult<ProfilingQuestionInfo>> GetProfilingQuestionByUserAsync(Guid profiling_question_tier_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestions/by_user/{profiling_question_tier_id}";
			req.AddUrlSegment("profiling_question_tier_id", profiling_question_tier_id.ToString());
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			return Sdk.ExecuteAsync<ListResult<ProfilingQuestionInfo>>(req);
		}

		/// <summary>
		/// Create sends the question as a JSON body to the collection root, with no id in the path.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionInfo>> CreateProfilingQuestionAsync(ProfilingQuestionInfo profilingquestion)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="profilingquestions";
			req.AddJsonBody(profilingquestion);
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionInfo>>(req);
		}

		/// <summary>
		/// PUT addresses the record by the path id and sends the full object as JSON.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionInfo>> UpdateProfilingQuestionAsync(Guid profiling_question_id, ProfilingQuestionInfo profilingquestion)
		{
			var req = new RestRequestEx(Method.PUT);
			req.Resource ="profilingquestions/{profiling_question_id}";
			req.AddUrlSegment("profiling_question_id", profiling_question_id.ToString());
			req.AddJsonBody(profilingquestion);
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionInfo>>(req);
		}

		/// <summary>
		/// Delete yields an ActionResult with no item payload.
		/// </summary>
		public Task<ActionResult> DeleteProfilingQuestionAsync(Guid profiling_question_id)
		{
			var req = new RestRequestEx(Method.DELETE);
			req.Resource ="profilingquestions/{profiling_question_id}";
			req.AddUrlSegment("profiling_question_id", profiling_question_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}
	}
}
