using RestSharp;
using Norrotec.SDK.Utility.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Class to expose EmploymentEndpoint specific API calls
    /// </summary>
	public class EmploymentEndpoint: EndpointBase
	{
		/// <summary>
		/// API call GetEmployment
		/// </summary>
		/// <param name="employment_id">The ID of this employment</param>
		public Task<ItemResult<EmploymentInfo>> GetEmploymentAsync(Guid employment_id)
		{
			// Employment calls mirror the education calls, one for one, apart from the resource
			// name.
			var request=new RestRequestEx() {Resource="employments/{employment_id}"};
			request.AddUrlSegment("employment_id", employment_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<EmploymentInfo>>(request);
		}

		/// <summary>
		/// API call Find
		/// </summary>
		/// <param name="skip">The generic skip take modifiers for segmenting your query</param>
		/// <param name="take">The generic skip take modifiers for segmenting your query</param>
		/// <param name="keyword">The generic free text keyword mixin</param>
		/// <param name="order_by">The generic ordering</param>
		/// <param name="descending">The generic ordering</param>
		public Task<ListResult<EmploymentInfo>> Find(Int32 skip=0,Int32 take=10,String keyword="", String order_by= "", Boolean descending= false)
		{
			var request=new RestRequestEx() {Resource="employments"};
			// Descending is a bool and is sent as its text form; it only has effect when order_by
			// is set on the server side.
			request.AddParameter("skip", skip); request.AddParameter("take", take); request.AddParameter("order_by", order_by); request.AddParameter("descending", descending); request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<EmploymentInfo>>(request);
		}

		/// <summary>
		/// API call CreateEmployment
		/// </summary>
		/// <param name="employment"></param>
		public Task<ItemResult<EmploymentInfo>> CreateEmploymentAsync(EmploymentInfo employment)
		{
			// The body is serialized as JSON by RestSharp with the whole EmploymentInfo object.
			var request=new RestRequestEx() {Resource="employments",Method=RestSharp.Method.POST};
			request.AddJsonBody(employment);
			return Sdk.ExecuteAsync<ItemResult<EmploymentInfo>>(request);
		}

		/// <summary>
		/// API call UpdateEmployment
		/// </summary>
		/// <param name="employment_id">The ID of this employment</param>
		/// <param name="employment"></param>
		public Task<ItemResult<EmploymentInfo>> UpdateEmploymentAsync(Guid employment_id, EmploymentInfo employment)
		{
			// Update needs both the path id and a body; the path id selects the record.
			var request=new RestRequestEx() {Resource="employments/{employment_id}",Method=RestSharp.Method.PUT};
			request.AddUrlSegment("employment_id", employment_id.ToString()); request.AddJsonBody(employment);
			return Sdk.ExecuteAsync<ItemResult<EmploymentInfo>>(request);
		}

		/// <summary>
		/// API call UpdateEmploymentPriority
		/// </summary>
		/// <param name="employment_id">The ID of this employment</param>
		/// <param name="priority"></param>
		public Task<ActionResult> UpdateEmploymentPriorityAsync(Guid employment_id, Int32 priority)
		{
			// Uses POST, not PUT, for the priority change, with both values in the path and no
			// body.
			var request=new RestRequestEx() {Resource="employments/{employment_id}/update_priority/{priority}",Method=RestSharp.Method.POST};
			request.AddUrlSegment("employment_id", employment_id.ToString()); request.AddUrlSegment("priority", priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// API call DeleteEmployment
		/// </summary>
		/// <param name="employment_id">The ID of this employment</param>
		public Task<ActionResult> DeleteEmploymentAsync(Guid employment_id)
		{
			// Only an ActionResult comes back, so the deleted record itself is not returned.
			var request=new RestRequestEx() {Resource="employments/{employment_id}",Method=RestSharp.Method.DELETE};
			request.AddUrlSegment("employment_id", employment_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="EmploymentEndpoint"/> class
        /// </summary>
        /// <param name="api"></param>
        public EmploymentEndpoint(NorrotecSDK api) : base (api)
		{
		}
	}
}
