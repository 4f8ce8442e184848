using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
	public partial class CintCountryEndpoint : EndpointBase {

		/// <summary>
		/// Updates the default language for a Cint country
		/// </summary>
		public Task<ItemResult<CintCountry>> UpdateDefaultLanguage(Guid cint_country_id, Guid language_id)
		{
			// This method builds a plain RestRequest while the rest of the class uses
			// RestRequestEx, so anything RestRequestEx adds is absent here.
			var request = new RestRequest(Method.PUT);
			// Both ids go in the path and there is no body; the language id given becomes the
			// country's default.
			request.Resource = "cintcountries/{cint_country_id}/update_default_language/{language_id}";
			request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
			request.AddUrlSegment("language_id", language_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<CintCountry>>(request);
		}
	}

	public partial class CintCountryEndpoint : EndpointBase
	{
		public CintCountryEndpoint(NorrotecSDK api) : base(api) { }

		/// <summary>
		/// Returns a specific CintCountryInfo by cint_country_id
		/// </summary>
		/// <remarks>
		///RestID: 1823c927-659c-4578-9d5c-efa4911fdbc9
		///Slug: cintcountries.get
		/// </remarks>
		
		public Task<ItemResult<CintCountryInfo>> GetCintCountryAsync(System.Guid cint_country_id) {
				// Fetches one country by its id.
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintcountries/{cint_country_id}";
				request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
				return Sdk.ExecuteAsync<ItemResult<CintCountryInfo>>(request);
			}
			

		/// <summary>
		/// Fetch list of available cint countries
		/// </summary>
		/// <remarks>
		///RestID: cb9f8df7-198e-4180-9f96-1f7d91a5ad9b
		///Slug: cintcountries.get
		/// </remarks>
		
		public Task<ListResult<CintCountryInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
				// Find sends keyword together with paging and ordering; an empty keyword leaves
				// the list unfiltered by text.
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintcountries";
				// With skip 20 and take 10, rows 21 to 30 come back.
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				request.AddParameter("keyword", keyword);
				return Sdk.ExecuteAsync<ListResult<CintCountryInfo>>(request);
			}
			

		/// <summary>
		/// Creates cint_country
		/// </summary>
		/// <remarks>
		///RestID: 2c9fd964-378e-4753-93ce-6127e31c3333
		///Slug: cintcountries.post
		/// </remarks>
		
		public Task<ItemResult<CintCountryInfo>> CreateCintCountryAsync(CintCountryInfo cintcountry) {
				// Posts a new country record to the collection root.
				var request = new RestRequestEx(Method.POST);
				request.Resource = "cintcountries";
				request.AddJsonBody(cintcountry);
				return Sdk.ExecuteAsync<ItemResult<CintCountryInfo>>(request);
			}
			
		

		/// <summary>
		/// Updates a CintCountryInfo by cint_country_id
		/// </summary>
		/// <remarks>
		///RestID: 6470bd5e-f47b-4282-9a80-721857cca6ec
		///Slug: cintcountries.put
		/// </remarks>
		
		public Task<ItemResult<CintCountryInfo>> UpdateCintCountryAsync(System.Guid cint_country_id, CintCountryInfo cintcountry) {
				// Sends a full record body for the country named by the path id.
				var request = new RestRequestEx(Method.PUT);
				request.Resource = "cintcountries/{cint_country_id}";
				request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
				request.AddJsonBody(cintcountry);
				return Sdk.ExecuteAsync<ItemResult<CintCountryInfo>>(request);
			}
			
			

		/// <summary>
		/// Deletes a CintCountryInfo by cint_country_id
		/// </summary>
		/// <remarks>
		///RestID: ad2af538-583c-40e7-bc23-a8000e7933f5
		///Slug: cintcountries.delete
		/// </remarks>
		
		public Task<ActionResult> DeleteCintCountryAsync(System.Guid cint_country_id) {
				// Deletes by id and returns only an ActionResult.
				var request = new RestRequestEx(Method.DELETE);
				request.Resource = "cintcountries/{cint_country_id}";
				request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
				return Sdk.ExecuteAsync<ActionResult>(request);
			}
			
		
	}

}
