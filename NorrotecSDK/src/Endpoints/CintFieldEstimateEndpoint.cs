using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
	public partial class CintFieldEstimateEndpoint : EndpointBase {
		/// <summary>
		/// Returns a specific CintFieldEstimateInfo by size and rate.		
		/// </summary>
		/// <remarks>
		///RestID: deb6ad9f-9fc9-4fa8-84b6-ef0bc215ad9a
		///Slug: cintfieldestimates.by_size_and_rate.get
		/// </remarks>
		
		public Task<ItemResult<CintFieldEstimateInfo>> GetByNSizeAndIr(int size, int rate) {
				// Looks up the field estimate by sample size and incidence rate given as query
				// parameters, with no id.
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintfieldestimates/by_size_and_rate";
				// Both size and rate are plain ints; there is no range check on the client.
				request.AddParameter("size", size);
				request.AddParameter("rate", rate);
				
				return Sdk.ExecuteAsync<ItemResult<CintFieldEstimateInfo>>(request);
			}
	}

	public partial class CintFieldEstimateEndpoint : EndpointBase {
		/// <summary>
		/// Shared constructor for both partial parts of this endpoint.
		/// </summary>
		public CintFieldEstimateEndpoint(NorrotecSDK api) : base(api) { }

		/// <summary>
		/// Returns a specific CintFieldEstimateInfo by cint_field_estimate_id
		/// </summary>
		/// <remarks>
		///RestID: 9da602ce-e68b-4cb6-8d8b-4d72c4cd2904
		///Slug: cintfieldestimates.get
		/// </remarks>
		
		public Task<ItemResult<CintFieldEstimateInfo>> GetCintFieldEstimateAsync(System.Guid cint_field_estimate_id) {
				// Fetches a field estimate by its own id.
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintfieldestimates/{cint_field_estimate_id}";
				request.AddUrlSegment("cint_field_estimate_id", cint_field_estimate_id.ToString());
				return Sdk.ExecuteAsync<ItemResult<CintFieldEstimateInfo>>(request);
			}
			

		

		/// <summary>
		/// Creates cint_field_estimate
		/// </summary>
		/// <remarks>
		///RestID: 7e22a1a9-399b-46e7-a145-c90d849db98f
		///Slug: cintfieldestimates.post
		/// </remarks>
		
		public Task<ItemResult<CintFieldEstimateInfo>> CreateCintFieldEstimateAsync(CintFieldEstimateInfo cintfieldestimate) {
				// Posts a new field estimate record.
				var request = new RestRequestEx(Method.POST);
				request.Resource = "cintfieldestimates";
				request.AddJsonBody(cintfieldestimate);
				return Sdk.ExecuteAsync<ItemResult<CintFieldEstimateInfo>>(request);
			}
			
		

		/// <summary>
		/// Updates a CintFieldEstimateInfo by cint_field_estimate_id
		/// </summary>
		/// <remarks>
		///RestID: 94be0d05-b3c9-43f0-a633-ef8e0cac30f0
		///Slug: cintfieldestimates.put
		/// </remarks>
		
		public Task<ItemResult<CintFieldEstimateInfo>> UpdateCintFieldEstimateAsync(System.Guid cint_field_estimate_id, CintFieldEstimateInfo cintfieldestimate) {
				// Updates the field estimate named by the path id with the body values.
				var request = new RestRequestEx(Method.PUT);
				request.Resource = "cintfieldestimates/{cint_field_estimate_id}";
				request.AddUrlSegment("cint_field_estimate_id", cint_field_estimate_id.ToString());
				request.AddJsonBody(cintfieldestimate);
				return Sdk.ExecuteAsync<ItemResult<CintFieldEstimateInfo>>(request);
			}
			
			

		/// <summary>
		/// Deletes a CintFieldEstimateInfo by cint_field_estimate_id
		/// </summary>
		/// <remarks>
		///RestID: 1d4b4a06-819d-4b6f-9f43-db492d4cf0e8
		///Slug: cintfieldestimates.delete
		/// </remarks>
		
		public Task<ActionResult> DeleteCintFieldEstimateAsync(System.Guid cint_field_estimate_id) {
				// Deletes a field estimate by id.
				var request = new RestRequestEx(Method.DELETE);
				request.Resource = "cintfieldestimates/{cint_field_estimate_id}";
				request.AddUrlSegment("cint_field_estimate_id", cint_field_estimate_id.ToString());
				return Sdk.ExecuteAsync<ActionResult>(request);
			}
	}
}
