/*
 * Wraps the profilingquestionconfigurations REST resource: create, replace, clone, get, two paged
 * lists and delete. Writes and clone send and return the ProfilingQuestionConfiguration model,
 * while get and the lists return ProfilingQuestionConfigurationInfo, so callers handle two model
 * types. Every method builds its own RestRequestEx and fills path tokens by name. It adds paging
 * parameters or a JSON body where needed and returns the unawaited task from Sdk.ExecuteAsync.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;

using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
	public class ProfilingQuestionConfigurationEndpoint : EndpointBase
	{
		/// <summary>
		/// Posts the whole configuration as JSON to the collection root; the result is typed as the
		/// write model, not the Info model.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionConfiguration>> CreateProfilingQuestionConfigurationAsync(ProfilingQuestionConfiguration profilingQuestionConfigurations)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="profilingquestionconfigurations";
			req.AddJsonBody(profilingQuestionConfigurations);
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionConfiguration>>(req);
		}

		/// <summary>
		/// The id in the path addresses the record, and the JSON body carries the full replacement
		/// object.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionConfiguration>> UpdateProfilingQuestionConfigurationAsync(Guid profiling_question_configuration_id, ProfilingQuestionConfiguration profilingQuestionConfigurations)
		{
			var req = new RestRequestEx(Method.PUT);
			req.Resource ="profilingquestionconfigurations/{profiling_question_configuration_id}";
			req.AddUrlSegment("profiling_question_configuration_id", profiling_question_configuration_id.ToString());
			req.AddJsonBody(profilingQuestionConfigurations);
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionConfiguration>>(req);
		}

		/// <summary>
		/// Clone is a bodyless POST to the /clone sub-route of the source id. It returns an
		/// ItemResult typed as the write model.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionConfiguration>> CloneAsync(Guid profiling_question_configuration_id)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="profilingquestionconfigurations/{profiling_question_configuration_id}/clone";
			req.AddUrlSegment("profiling_question_configuration_id", profiling_question_configuration_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionConfiguration>>(req);
		}

		public ProfilingQuestionConfigurationEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// Reads come back as the Info model, unlike the create, update and clone calls above.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionConfigurationInfo>> GetProfilingQuestionConfigurationAsync(Guid profiling_question_configuration_id)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestionconfigurations/{profiling_question_configuration_id}";
			req.AddUrlSegment("profiling_question_configuration_id", profiling_question_configuration_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionConfigurationInfo>>(req);
		}

		/// <summary>
		/// Offset paging: skip=0 with take=10 gives the first ten. Order_by and descending are
		/// added even when left at their empty and false defaults.
		/// </summary>
		public Task<ListResult<ProfilingQuestionConfigurationInfo>> GetProfilingQuestionConfigurationByBrandIdStorageAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestionconfigurations/by_brandidstorage/{brand_id}";
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			return Sdk.ExecuteAsync<ListResult<ProfilingQuestionConfigurationInfo>>(req);
		}

		/// <summary>
		/// Filters by the parent question id in the path, with the same four paging parameters and
		/// defaults as the brand list.
		/// </summary>
		public Task<ListResult<ProfilingQuestionConfigurationInfo>> GetProfilingQuestionConfigurationByProfilingQuestionIdAsync(Guid profiling_question_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestionconfigurations/by_profilingquestionid/{profiling_question_id}";
			req.AddUrlSegment("profiling_question_id", profiling_question_id.ToString());
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			return Sdk.ExecuteAsync<ListResult<ProfilingQuestionConfigurationInfo>>(req);
		}

		/// <summary>
		/// Delete returns only an ActionResult, not the removed configuration.
		/// </summary>
		public Task<ActionResult> DeleteProfilingQuestionConfigurationAsync(Guid profiling_question_configuration_id)
		{
			var req = new RestRequestEx(Method.DELETE);
			req.Resource ="profilingquestionconfigurations/{profiling_question_configuration_id}";
			req.AddUrlSegment("profiling_question_configuration_id", profiling_question_configuration_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}
	}
}
