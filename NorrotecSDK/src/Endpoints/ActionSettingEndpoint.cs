/*
 * Exposes the versioned actionsettings resource through a single-record GET, two paged list
 * queries, and POST, PUT and DELETE. Every method creates a new RestRequestEx and substitutes its
 * Guid arguments into the named template placeholders. It adds query values or a JSON body where
 * needed, then returns the task from Sdk.ExecuteAsync, typed to the expected result wrapper. No
 * request state is kept between calls, so the calls are independent of one another.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Models;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ActionSettingEndpoint : EndpointBase
    {
        public ActionSettingEndpoint(NorrotecSDK api) : base(api) { }

		public Task<ItemResult<ActionSettingInfo>> GetActionSettingAsync(Guid brand_id, Guid action_setting_id)
		{
			var request = new RestRequestEx(Method.GET);
            request.Resource = "actionsettings/v2/{brand_id}/{action_setting_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("action_setting_id", action_setting_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ActionSettingInfo>>(request);
		}

		/// <summary>
		/// Lists the settings under one action of a brand; the literal by_action segment sits
		/// between the two placeholders.
		/// </summary>
		public Task<ListResult<ActionSettingInfo>> GetActionSettingByActionAsync(Guid brand_id, Guid action_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "actionsettings/v2/{brand_id}/by_action/{action_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("action_id", action_id.ToString());
			// The paging values are added as plain parameters, which RestSharp sends in the query
			// string on a GET. With the defaults, a call asks for skip 0 and take 10, with an
			// empty order_by and descending false.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<ActionSettingInfo>>(request);
		}

		/// <summary>
		/// Uses the same paging parameters as the by_action query but filters only by brand, so the
		/// path holds just the brand placeholder before the by_brand literal.
		/// </summary>
		public Task<ListResult<ActionSettingInfo>> GetActionSettingByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "actionsettings/v2/{brand_id}/by_brand";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<ActionSettingInfo>>(request);
		}

		public Task<ItemResult<ActionSettingInfo>> CreateActionSettingAsync(Guid brand_id, ActionSettingInfo actionsetting)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "actionsettings/v2/{brand_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			// AddJsonBody serializes the setting as the request body, while the brand travels
			// separately in the path.
			request.AddJsonBody(actionsetting);
			return Sdk.ExecuteAsync<ItemResult<ActionSettingInfo>>(request);
		}

		public Task<ItemResult<ActionSettingInfo>> UpdateActionSettingAsync(Guid brand_id, Guid action_setting_id, ActionSettingInfo actionsetting)
		{
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "actionsettings/v2/{brand_id}/{action_setting_id}";
			// Segment order does not matter here, because each value replaces the placeholder of
			// the same name.
			request.AddUrlSegment("action_setting_id", action_setting_id.ToString());
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddJsonBody(actionsetting);
			return Sdk.ExecuteAsync<ItemResult<ActionSettingInfo>>(request);
		}

		/// <summary>
		/// Returns ActionResult rather than an ItemResult, so a delete gives the caller no setting
		/// record back.
		/// </summary>
		public Task<ActionResult> DeleteActionSettingAsync(Guid brand_id, Guid action_setting_id)
		{
			var request = new RestRequestEx(Method.DELETE);
            request.Resource = "actionsettings/v2/{brand_id}/{action_setting_id}";
			request.AddUrlSegment("action_setting_id", action_setting_id.ToString());
			request.AddUrlSegment("brand_id", brand_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
    }
}
