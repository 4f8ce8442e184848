/*
 * Wraps the performancetiers REST resource in five calls: fetch one, page through a list, create,
 * replace and delete. Each method builds a fresh RestRequestEx and fills in a path token, query
 * parameters or a JSON body. It then returns the task from Sdk.ExecuteAsync without awaiting it,
 * so calls share no state beyond the Sdk that EndpointBase holds.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;

using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
	public class PerformanceTierEndpoint : EndpointBase
	{
		public PerformanceTierEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// The Guid fills the {performance_tier_id} token by name in its default hyphenated form,
		/// giving performancetiers/ followed by the id.
		/// </summary>
		public Task<ItemResult<PerformanceTierInfo>> GetPerformanceTierAsync(Guid performance_tier_id)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="performancetiers/{performance_tier_id}";
			req.AddUrlSegment("performance_tier_id", performance_tier_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PerformanceTierInfo>>(req);
		}

		/// <summary>
		/// Paging is by offset: skip=20 with take=10 asks for items 21 to 30. All five values are
		/// added unconditionally, so an empty keyword or order_by is still sent.
		/// </summary>
		public Task<ListResult<PerformanceTierInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="performancetiers";
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			req.AddParameter("keyword",keyword);
			return Sdk.ExecuteAsync<ListResult<PerformanceTierInfo>>(req);
		}

		public Task<ItemResult<PerformanceTierInfo>> CreatePerformanceTierAsync(PerformanceTierInfo performancetier)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="performancetiers";
			req.AddJsonBody(performancetier);
			return Sdk.ExecuteAsync<ItemResult<PerformanceTierInfo>>(req);
		}

		/// <summary>
		/// The id in the path addresses the record, while the whole object goes as the JSON body.
		/// </summary>
		public Task<ItemResult<PerformanceTierInfo>> UpdatePerformanceTierAsync(Guid performance_tier_id, PerformanceTierInfo performancetier)
		{
			var req = new RestRequestEx(Method.PUT);
			req.Resource ="performancetiers/{performance_tier_id}";
			req.AddUrlSegment("performance_tier_id", performance_tier_id.ToString());
			req.AddJsonBody(performancetier);
			return Sdk.ExecuteAsync<ItemResult<PerformanceTierInfo>>(req);
		}

		/// <summary>
		/// Delete yields only an ActionResult, with no item payload.
		/// </summary>
		public Task<ActionResult> DeletePerformanceTierAsync(Guid performance_tier_id)
		{
			var req = new RestRequestEx(Method.DELETE);
			req.Resource ="performancetiers/{performance_tier_id}";
			req.AddUrlSegment("performance_tier_id", performance_tier_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}
	}
}
