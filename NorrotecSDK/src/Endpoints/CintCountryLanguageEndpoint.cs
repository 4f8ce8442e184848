/*
 * Wraps the REST resource "cintcountrylanguages" as asynchronous calls: fetch one record by id,
 * list with optional filters, list by country or by language, create, update and delete. Each
 * method builds a new RestRequestEx with an HTTP verb, a path template, URL segments, and query
 * parameters or a JSON body. It then returns the Task from Sdk.ExecuteAsync, typed as ItemResult,
 * ListResult or ActionResult. No state is kept between calls apart from the Sdk reference that the
 * constructor hands to EndpointBase, so the methods can be called in any order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
	public partial class CintCountryLanguageEndpoint : EndpointBase {
		/// <summary>
		/// The NorrotecSDK passed here becomes the Sdk that every method below uses to send its
		/// request.
		/// </summary>
		public CintCountryLanguageEndpoint(NorrotecSDK api) : base(api) { }

		/// <summary>
		/// Returns a specific CintCountryLanguageInfo by cint_country_language_id
		/// </summary>
		/// <remarks>
		///RestID: 10a41811-250c-47f5-8a10-6d1f8ed44f71
		///Slug: cintcountrylanguages.get
		/// </remarks>
		
		public Task<ItemResult<CintCountryLanguageInfo>> GetCintCountryLanguageAsync(System.Guid cint_country_language_id) {
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintcountrylanguages/{cint_country_language_id}";
				// The segment name must match the {cint_country_language_id} placeholder in
				// Resource exactly, or the id is not put into the path; Guid.ToString() gives the
				// hyphenated 36-character form.
				request.AddUrlSegment("cint_country_language_id", cint_country_language_id.ToString());
				return Sdk.ExecuteAsync<ItemResult<CintCountryLanguageInfo>>(request);
			}
			

		/// <summary>
		/// Returns a list of CintCountryLanguageInfo
		/// </summary>
		/// <remarks>
		///RestID: cf5b2056-ba41-4a20-ab34-c40fa47e9549
		///Slug: cintcountrylanguages.get
		/// </remarks>
		
		public Task<ListResult<CintCountryLanguageInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? cint_country_id = null, Guid? language_id = null) {
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintcountrylanguages";
				// Paging values go through unchanged, so the defaults ask for up to 10 records
				// starting at offset 0.
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				request.AddParameter("keyword", keyword);
				// The two optional Guid filters are added as parameters even when null, after the
				// paging, sorting and keyword values.
				request.AddParameter("cint_country_id", cint_country_id);
				request.AddParameter("language_id", language_id);
				return Sdk.ExecuteAsync<ListResult<CintCountryLanguageInfo>>(request);
			}
			

		/// <summary>
		/// Returns a list of CintCountryLanguageInfo filtered by cint_country_id
		/// </summary>
		/// <remarks>
		///RestID: 89c23596-04f7-49e7-8c9f-edb3aaf94428
		///Slug: cintcountrylanguages.by_cintcountryid.get
		/// </remarks>
		
		public Task<ListResult<CintCountryLanguageInfo>> GetCintCountryLanguageByCintCountryIdAsync(System.Guid cint_country_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintcountrylanguages/by_cintcountryid/{cint_country_id}";
				// Unlike Find, the country id here is part of the path rather than a query
				// parameter, and this method takes no keyword.
				request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				return Sdk.ExecuteAsync<ListResult<CintCountryLanguageInfo>>(request);
			}
			

		/// <summary>
		/// Returns a list of CintCountryLanguageInfo filtered by language
		/// </summary>
		/// <remarks>
		///RestID: 086697b3-6b44-432a-85a9-3dbf10d01a84
		///Slug: cintcountrylanguages.by_language.get
		/// </remarks>
		
		public Task<ListResult<CintCountryLanguageInfo>> GetCintCountryLanguageByLanguageAsync(System.Guid language_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
				var request = new RestRequestEx(Method.GET);
				request.Resource = "cintcountrylanguages/by_language/{language_id}";
				// The language id fills the {language_id} segment; paging and sorting are sent the
				// same way as in the other list calls.
				request.AddUrlSegment("language_id", language_id.ToString());
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				return Sdk.ExecuteAsync<ListResult<CintCountryLanguageInfo>>(request);
			}
			

		/// <summary>
		/// Creates cint_countrylanguage
		/// </summary>
		/// <remarks>
		///RestID: ed8edf3a-0853-4e69-95d2-dca6b655be2c
		///Slug: cintcountrylanguages.post
		/// </remarks>
		
		public Task<ItemResult<CintCountryLanguageInfo>> CreateCintCountryLanguageAsync(CintCountryLanguageInfo cintcountrylanguage) {
				var request = new RestRequestEx(Method.POST);
				request.Resource = "cintcountrylanguages";
				// No id goes in the path; the whole object is serialized as the JSON body of the
				// POST.
				request.AddJsonBody(cintcountrylanguage);
				return Sdk.ExecuteAsync<ItemResult<CintCountryLanguageInfo>>(request);
			}
			
		

		/// <summary>
		/// Updates a CintCountryLanguageInfo by cint_country_language_id
		/// </summary>
		/// <remarks>
		///RestID: 7eb6ad2e-55d9-40cc-8569-654518ccc76f
		///Slug: cintcountrylanguages.put
		/// </remarks>
		
		public Task<ItemResult<CintCountryLanguageInfo>> UpdateCintCountryLanguageAsync(System.Guid cint_country_language_id, CintCountryLanguageInfo cintcountrylanguage) {
				var request = new RestRequestEx(Method.PUT);
				request.Resource = "cintcountrylanguages/{cint_country_language_id}";
				// The record is chosen by the id in the path; the body object is serialized
				// separately, and the method does not read any id from it.
				request.AddUrlSegment("cint_country_language_id", cint_country_language_id.ToString());
				request.AddJsonBody(cintcountrylanguage);
				return Sdk.ExecuteAsync<ItemResult<CintCountryLanguageInfo>>(request);
			}
			
			

		/// <summary>
		/// Deletes a CintCountryLanguageInfo by cint_country_language_id
		/// </summary>
		/// <remarks>
		///RestID: bf429542-1a23-4a97-ac99-31d9955c815e
		///Slug: cintcountrylanguages.delete
		/// </remarks>
		
		public Task<ActionResult> DeleteCintCountryLanguageAsync(System.Guid cint_country_language_id) {
				var request = new RestRequestEx(Method.DELETE);
				request.Resource = "cintcountrylanguages/{cint_country_language_id}";
				// Only the path id is sent, and the result is an ActionResult rather than the
				// deleted record.
				request.AddUrlSegment("cint_country_language_id", cint_country_language_id.ToString());
				return Sdk.ExecuteAsync<ActionResult>(request);
			}
	}
}
