using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle removalreason calls.
	/// </summary>
	public class RemovalReasonEndpoint : EndpointBase
	{
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public RemovalReasonEndpoint(NorrotecSDK api) : base(api) { }
		
		/// <summary>
		/// Retrieves the specified RemovalReason.
		/// </summary>
		/// <param name="removal_reason_id">The primary key for RemovalReason.</param>
		public Task<ItemResult<RemovalReasonInfo>> GetRemovalReasonAsync(Guid removal_reason_id)
		{
			// These routes have no version prefix and no brand id, unlike the brand folder routes.
			var request = new RestRequestEx(Method.GET);
			// GET, PUT and DELETE share this path and differ only by HTTP method.
			request.Resource = "removalreasons/{removal_reason_id}";			
			request.AddUrlSegment("removal_reason_id", removal_reason_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<RemovalReasonInfo>>(request);
		}


		/// <summary>
		/// Searches for removalreasons.
		/// </summary>
		/// <param name="skip">The number of table rows to exclude before returning results. Skip is for paginating among data.</param>
		/// <param name="take">The number of table rows to return. Take is for paginating among data.</param>
		/// <param name="keyword">Text search on Title.</param>
		/// <param name="order_by">Column to order by.</param>
		/// <param name="descending">Enumerates descending order if true; otherwise, ascending.</param>
		public Task<ListResult<RemovalReasonInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
		{
			// Paging is offset based: skip 30 with take 10 asks for rows 31 to 40.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "removalreasons";
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// Empty order_by and keyword are still sent, so the service decides what an empty
			// value means.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<RemovalReasonInfo>>(request);
		}


		/// <summary>
		/// Creates RemovalReason
		/// </summary>
		/// <param name="removalreason">The removalreason payload.</param>
		public Task<ItemResult<RemovalReasonInfo>> CreateRemovalReasonAsync(RemovalReasonInfo removalreason)
		{
			// POST to the collection route creates; GET on the same route is Find.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "removalreasons";
			request.AddJsonBody(removalreason);
			return Sdk.ExecuteAsync<ItemResult<RemovalReasonInfo>>(request);
		}


		/// <summary>
		/// Updates RemovalReason
		/// </summary>
		/// <param name="removal_reason_id">The primary key for removal_reason_id.</param>
		/// <param name="removalreason">The removalreason payload.</param>
		public Task<ItemResult<RemovalReasonInfo>> UpdateRemovalReasonAsync(Guid removal_reason_id, RemovalReasonInfo removalreason)
		{
			// The id in the path names the record to change, independent of any id carried in the
			// payload.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "removalreasons/{removal_reason_id}";
			request.AddUrlSegment("removal_reason_id", removal_reason_id.ToString());
			request.AddJsonBody(removalreason);
			return Sdk.ExecuteAsync<ItemResult<RemovalReasonInfo>>(request);
		}


		/// <summary>
		/// Deletes a RemovalReason
		/// </summary>
		/// <param name="removal_reason_id">The primary key for item.</param>
		public Task<ActionResult> DeleteRemovalReasonAsync(Guid removal_reason_id)
		{
			// The result is an ActionResult with no item, so the deleted record is not returned.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "removalreasons/{removal_reason_id}";
			request.AddUrlSegment("removal_reason_id", removal_reason_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
