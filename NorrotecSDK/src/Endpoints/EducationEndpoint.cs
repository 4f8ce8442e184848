using RestSharp;
using Norrotec.SDK.Utility.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Class to expose EducationEndpoint specific API calls
    /// </summary>
	public class EducationEndpoint: EndpointBase
	{
		/// <summary>
		/// API call GetEducation
		/// </summary>
		/// <param name="education_id">The ID of this education</param>
		public Task<ItemResult<EducationInfo>> GetEducationAsync(Guid education_id)
		{
			// Education ids are Guids; only the path segment changes between calls.
			var request=new RestRequestEx() {Resource="educations/{education_id}"};
			request.AddUrlSegment("education_id", education_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<EducationInfo>>(request);
		}

		/// <summary>
		/// API call Find
		/// </summary>
		/// <param name="skip">The generic skip take modifiers for segmenting your query</param>
		/// <param name="take">The generic skip take modifiers for segmenting your query</param>
		/// <param name="keyword">The generic free text keyword mixin</param>
		/// <param name="order_by">The generic ordering</param>
		/// <param name="descending">The generic ordering</param>
		public Task<ListResult<EducationInfo>> Find(Int32 skip=0,Int32 take=10,String keyword="", String order_by= "", Boolean descending= false)
		{
			var request=new RestRequestEx() {Resource="educations"};
			// For example skip 20 and take 10 asks for the third page of ten.
			request.AddParameter("skip", skip); request.AddParameter("take", take); request.AddParameter("order_by", order_by); request.AddParameter("descending", descending); request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<EducationInfo>>(request);
		}

		/// <summary>
		/// API call CreateEducation
		/// </summary>
		/// <param name="education"></param>
		public Task<ItemResult<EducationInfo>> CreateEducationAsync(EducationInfo education)
		{
			// Create posts to the collection root and returns the created item with its server
			// values.
			var request=new RestRequestEx() {Resource="educations",Method=RestSharp.Method.POST};
			request.AddJsonBody(education);
			return Sdk.ExecuteAsync<ItemResult<EducationInfo>>(request);
		}

		/// <summary>
		/// API call UpdateEducation
		/// </summary>
		/// <param name="education_id">The ID of this education</param>
		/// <param name="education"></param>
		public Task<ItemResult<EducationInfo>> UpdateEducationAsync(Guid education_id, EducationInfo education)
		{
			var request=new RestRequestEx() {Resource="educations/{education_id}",Method=RestSharp.Method.PUT};
			request.AddUrlSegment("education_id", education_id.ToString()); request.AddJsonBody(education);
			return Sdk.ExecuteAsync<ItemResult<EducationInfo>>(request);
		}

		/// <summary>
		/// API call UpdateEducationPriority
		/// </summary>
		/// <param name="education_id">The ID of this education</param>
		/// <param name="priority"></param>
		public Task<ActionResult> UpdateEducationPriorityAsync(Guid education_id, Int32 priority)
		{
			// Priority is sent in the path, not the body, so it goes out as its decimal text, for
			// example 3 becomes "3", and a negative value keeps its minus sign.
			var request=new RestRequestEx() {Resource="educations/{education_id}/update_priority/{priority}",Method=RestSharp.Method.POST};
			request.AddUrlSegment("education_id", education_id.ToString()); request.AddUrlSegment("priority", priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// API call DeleteEducation
		/// </summary>
		/// <param name="education_id">The ID of this education</param>
		public Task<ActionResult> DeleteEducationAsync(Guid education_id)
		{
			// Deleting an education does not touch the priorities of the others from this side.
			var request=new RestRequestEx() {Resource="educations/{education_id}",Method=RestSharp.Method.DELETE};
			request.AddUrlSegment("education_id", education_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="EducationEndpoint"/> class
        /// </summary>
        /// <param name="api"></param>
        public EducationEndpoint(NorrotecSDK api) : base (api)
		{
		}
	}
}
