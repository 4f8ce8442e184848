using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
	public partial class CintPriceEndpoint : EndpointBase {
		/// <summary>
		/// The constructor stores the SDK used by every price call.
		/// </summary>
		public CintPriceEndpoint(NorrotecSDK api) : base(api) { }

		/// <summary>
		/// Returns a specific CintPriceInfo by cint_price_id
		/// </summary>
		/// <remarks>
		///RestID: ebe883ff-0d88-45c4-9670-d634fd7f12e8
		///Slug: cintprices.get
		/// </remarks>
		
		public Task<ItemResult<CintPriceInfo>> GetCintPriceAsync(System.Guid cint_price_id) {
				// Fetches one price record by id.
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintprices/{cint_price_id}";
				request.AddUrlSegment("cint_price_id", cint_price_id.ToString());
				return Sdk.ExecuteAsync<ItemResult<CintPriceInfo>>(request);
			}

		/// <summary>
		/// Creates cint_price
		/// </summary>
		/// <remarks>
		///RestID: 7f322e9c-ec34-4b7f-b02e-820dc2e24206
		///Slug: cintprices.post
		/// </remarks>
		
		public Task<ItemResult<CintPriceInfo>> CreateCintPriceAsync(CintPriceInfo cintprice) {
				// Posts a new price record; the response holds the stored record.
				var request = new RestRequestEx(Method.POST);
				request.Resource = "cintprices";
				request.AddJsonBody(cintprice);
				return Sdk.ExecuteAsync<ItemResult<CintPriceInfo>>(request);
			}

		/// <summary>
		/// Updates a CintPriceInfo by cint_price_id
		/// </summary>
		/// <remarks>
		///RestID: 25d4962f-9f9a-4af9-95c4-018b752b6bd6
		///Slug: cintprices.put
		/// </remarks>
		
		public Task<ItemResult<CintPriceInfo>> UpdateCintPriceAsync(System.Guid cint_price_id, CintPriceInfo cintprice) {
				// Replaces the price named by the path id with the body values.
				var request = new RestRequestEx(Method.PUT);
				request.Resource = "cintprices/{cint_price_id}";
				request.AddUrlSegment("cint_price_id", cint_price_id.ToString());
				request.AddJsonBody(cintprice);
				return Sdk.ExecuteAsync<ItemResult<CintPriceInfo>>(request);
			}

		/// <summary>
		/// Deletes a CintPriceInfo by cint_price_id
		/// </summary>
		/// <remarks>
		///RestID: 5528479b-dc4c-416a-ae1f-e7b3bb33ac68
		///Slug: cintprices.delete
		/// </remarks>
		
		public Task<ActionResult> DeleteCintPriceAsync(System.Guid cint_price_id) {
				// Deletes a price by id and returns only an ActionResult.
				var request = new RestRequestEx(Method.DELETE);
				request.Resource = "cintprices/{cint_price_id}";
				request.AddUrlSegment("cint_price_id", cint_price_id.ToString());
				return Sdk.ExecuteAsync<ActionResult>(request);
			}
	}
}
