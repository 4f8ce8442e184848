/*
 * Wraps the external audience manager REST resource in typed async calls. Each method builds one
 * RestRequestEx, fills its path placeholders and its query values or JSON body, and returns the
 * task from Sdk.ExecuteAsync without awaiting it. Reads, updates and deletes of one record share
 * the externalaudiencemanagers/{external_audience_manager_id} template, while creates and Find use
 * the bare collection path. The three listing methods filter in different ways: Find takes
 * optional external audience and user ids as query values, and the two by_ methods put a required
 * id in the path. No call depends on an earlier one, and each request object is built fresh per
 * call.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
	public class ExternalAudienceManagerEndpoint : EndpointBase
	{
		/// <summary>
		/// The api instance is handed to EndpointBase; this class declares no fields of its own.
		/// </summary>
		public ExternalAudienceManagerEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// Returns a [ExternalAudienceManager](#externalaudiencemanager)
		/// </summary>
		public Task<ItemResult<ExternalAudienceManagerInfo>> GetExternalAudienceManagerAsync(Guid external_audience_manager_id)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "externalaudiencemanagers/{external_audience_manager_id}";
			// The segment name must match the {external_audience_manager_id} placeholder in
			// Resource exactly for the value to be substituted; the Guid is sent in its default
			// ToString form of hyphenated hex groups.
			apiRequest.AddUrlSegment("external_audience_manager_id", external_audience_manager_id.ToString());

			// The type argument tells ExecuteAsync which result shape to produce, and its task is
			// passed straight back to the caller.
			return Sdk.ExecuteAsync<ItemResult<ExternalAudienceManagerInfo>>(apiRequest);
		}

		/// <summary>
		/// Returns a list of [ExternalAudienceManagers](#externalaudiencemanager)
		/// </summary>
		public Task<ListResult<ExternalAudienceManagerInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? external_audience_id = null, Guid? user_id = null)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "externalaudiencemanagers";
			// Paging values go out as query values on this GET. With the defaults the server
			// receives skip=0 and take=10; passing skip 20 with take 10 sends skip=20&take=10.
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			// order_by and keyword default to empty strings, which this code passes on as they
			// stand instead of leaving them out.
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);
			apiRequest.AddParameter("keyword", keyword);
			// The nullable filters are passed to AddParameter even when they are null; this code
			// does no null check of its own.
			apiRequest.AddParameter("external_audience_id", external_audience_id);
			apiRequest.AddParameter("user_id", user_id);

			return Sdk.ExecuteAsync<ListResult<ExternalAudienceManagerInfo>>(apiRequest);
		}

		/// <summary>
		/// Query for a list of [ExternalAudienceManagerInfo](#externalaudiencemanagerinfo) by the ExternalAudienceId
		/// </summary>
		public Task<ListResult<ExternalAudienceManagerInfo>> GetExternalAudienceManagerByExternalAudienceAsync(Guid external_audience_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "externalaudiencemanagers/by_externalaudience/{external_audience_id}";
			// Unlike Find, the external audience id here is required and travels in the path after
			// by_externalaudience, and there is no keyword parameter.
			apiRequest.AddUrlSegment("external_audience_id", external_audience_id.ToString());
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);


			return Sdk.ExecuteAsync<ListResult<ExternalAudienceManagerInfo>>(apiRequest);
		}

		/// <summary>
		/// Query for a list of [ExternalAudienceManagerInfo](#externalaudiencemanagerinfo) by the UserId
		/// </summary>
		public Task<ListResult<ExternalAudienceManagerInfo>> GetExternalAudienceManagerByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "externalaudiencemanagers/by_user/{user_id}";
			// Same shape as the previous method, with the required user id placed in the by_user
			// path segment.
			apiRequest.AddUrlSegment("user_id", user_id.ToString());
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);


			return Sdk.ExecuteAsync<ListResult<ExternalAudienceManagerInfo>>(apiRequest);
		}

		/// <summary>
		/// Creates a [ExternalAudienceManager](#externalaudiencemanager). Returns the created object.
		/// </summary>
		public Task<ItemResult<ExternalAudienceManagerInfo>> CreateExternalAudienceManagerAsync(ExternalAudienceManagerInfo externalaudiencemanager)
		{
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "externalaudiencemanagers";
			// The whole ExternalAudienceManagerInfo is serialised as the JSON body; no id goes in
			// the path, so any id the object carries is sent only inside the body.
			apiRequest.AddJsonBody(externalaudiencemanager);

			return Sdk.ExecuteAsync<ItemResult<ExternalAudienceManagerInfo>>(apiRequest);
		}

		/// <summary>
		/// Updates a [ExternalAudienceManager](#externalaudiencemanager). Returns the updated object.
		/// </summary>
		public Task<ItemResult<ExternalAudienceManagerInfo>> UpdateExternalAudienceManagerAsync(Guid external_audience_manager_id, ExternalAudienceManagerInfo externalaudiencemanager)
		{
			var apiRequest = new RestRequestEx(Method.PUT);
			apiRequest.Resource = "externalaudiencemanagers/{external_audience_manager_id}";
			// The path id picks the record the PUT addresses, separately from whatever the body
			// holds; this code does not compare the two.
			apiRequest.AddUrlSegment("external_audience_manager_id", external_audience_manager_id.ToString());
			apiRequest.AddJsonBody(externalaudiencemanager);

			return Sdk.ExecuteAsync<ItemResult<ExternalAudienceManagerInfo>>(apiRequest);
		}

		/// <summary>
		/// Delete a [ExternalAudienceManager](#externalaudiencemanager).
		/// </summary>
		public Task<ActionResult> DeleteExternalAudienceManagerAsync(Guid external_audience_manager_id)
		{
			var apiRequest = new RestRequestEx(Method.DELETE);
			apiRequest.Resource = "externalaudiencemanagers/{external_audience_manager_id}";
			apiRequest.AddUrlSegment("external_audience_manager_id", external_audience_manager_id.ToString());

			// Delete yields a plain ActionResult rather than an item, so no record comes back to
			// inspect.
			return Sdk.ExecuteAsync<ActionResult>(apiRequest);
		}
	}
}
