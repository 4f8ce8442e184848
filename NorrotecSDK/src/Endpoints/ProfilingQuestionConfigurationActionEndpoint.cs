/*
 * Wraps the profilingquestionconfigurationactions REST resource: get by id, three paged lists
 * filtered by brand, configuration or modifying user, create, replace, reprioritize and delete.
 * Each call builds a new RestRequestEx and fills {name} path tokens from Guids or ints. List calls
 * add skip, take, order_by and descending as parameters, and writes attach the model as a JSON
 * body. The task from Sdk.ExecuteAsync is returned directly, typed as ItemResult, ListResult or
 * ActionResult according to what the route gives back.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;

using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
	public class ProfilingQuestionConfigurationActionEndpoint : EndpointBase
	{
		public ProfilingQuestionConfigurationActionEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// The single id is the only input; it fills the path token in its default hyphenated Guid
		/// form.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionConfigurationActionInfo>> GetProfilingQuestionConfigurationActionAsync(Guid profiling_question_configuration_action_id)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestionconfigurationactions/{profiling_question_configuration_action_id}";
			req.AddUrlSegment("profiling_question_configuration_action_id", profiling_question_configuration_action_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionConfigurationActionInfo>>(req);
		}

		/// <summary>
		/// Skip is an offset and take a page size, so skip=10 with take=10 returns the second page
		/// of ten. The order_by and descending values are always sent, even as an empty string and
		/// false.
		/// </summary>
		public Task<ListResult<ProfilingQuestionConfigurationActionInfo>> GetProfilingQuestionConfigurationActionByBrandIdStorageAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestionconfigurationactions/by_brandidstorage/{brand_id}";
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			return Sdk.ExecuteAsync<ListResult<ProfilingQuestionConfigurationActionInfo>>(req);
		}

		/// <summary>
		/// Lists the actions that belong to one configuration; the configuration id fills the path
		/// token, and the four paging values follow the same rules as the brand list.
		/// </summary>
		public Task<ListResult<ProfilingQuestionConfigurationActionInfo>> GetProfilingQuestionConfigurationActionByProfilingQuestionConfigurationIdAsync(Guid profiling_question_configuration_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestionconfigurationactions/by_profilingquestionconfigurationid/{profiling_question_configuration_id}";
			req.AddUrlSegment("profiling_question_configuration_id", profiling_question_configuration_id.ToString());
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			return Sdk.ExecuteAsync<ListResult<ProfilingQuestionConfigurationActionInfo>>(req);
		}

		/// <summary>
		/// The user id goes under the by_modifier route, and the same defaults apply: the first ten
		/// items in unspecified order.
		/// </summary>
		public Task<ListResult<ProfilingQuestionConfigurationActionInfo>> GetProfilingQuestionConfigurationActionByModifierAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="profilingquestionconfigurationactions/by_modifier/{user_id}";
			req.AddUrlSegment("user_id", user_id.ToString());
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			return Sdk.ExecuteAsync<ListResult<ProfilingQuestionConfigurationActionInfo>>(req);
		}

		/// <summary>
		/// Create posts to the collection root with no id in the path; the new action is sent whole
		/// as the JSON body.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionConfigurationActionInfo>> CreateProfilingQuestionConfigurationActionAsync(ProfilingQuestionConfigurationActionInfo profilingquestionconfigurationaction)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="profilingquestionconfigurationactions";
			req.AddJsonBody(profilingquestionconfigurationaction);
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionConfigurationActionInfo>>(req);
		}

		/// <summary>
		/// PUT with the id in the path and the full object as the JSON body; the URL, not the body,
		/// addresses the record.
		/// </summary>
		public Task<ItemResult<ProfilingQuestionConfigurationActionInfo>> UpdateProfilingQuestionConfigurationActionAsync(Guid profiling_question_configuration_action_id, ProfilingQuestionConfigurationActionInfo profilingquestionconfigurationaction)
		{
			var req = new RestRequestEx(Method.PUT);
			req.Resource ="profilingquestionconfigurationactions/{profiling_question_configuration_action_id}";
			req.AddUrlSegment("profiling_question_configuration_action_id", profiling_question_configuration_action_id.ToString());
			req.AddJsonBody(profilingquestionconfigurationaction);
			return Sdk.ExecuteAsync<ItemResult<ProfilingQuestionConfigurationActionInfo>>(req);
		}

		/// <summary>
		/// Reordering is a POST with both the id and the priority in the path and no body; priority
		/// 5 yields .../{id}/update_priority/5.
		/// </summary>
		public Task<ActionResult> UpdateProfilingQuestionConfigurationActionPriorityAsync(Guid profiling_question_configuration_action_id, int priority)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="profilingquestionconfigurationactions/{profiling_question_configuration_action_id}/update_priority/{priority}";
			req.AddUrlSegment("profiling_question_configuration_action_id", profiling_question_configuration_action_id.ToString());
			req.AddUrlSegment("priority", priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}

		/// <summary>
		/// Delete returns an ActionResult with no item payload.
		/// </summary>
		public Task<ActionResult> DeleteProfilingQuestionConfigurationActionAsync(Guid profiling_question_configuration_action_id)
		{
			var req = new RestRequestEx(Method.DELETE);
			req.Resource ="profilingquestionconfigurationactions/{profiling_question_configuration_action_id}";
			req.AddUrlSegment("profiling_question_configuration_action_id", profiling_question_configuration_action_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}
	}
}
