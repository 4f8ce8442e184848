using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle cintdemcountry calls.
	/// </summary>
	public class CintDemCountryEndpoint : EndpointBase
	{
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public CintDemCountryEndpoint(NorrotecSDK api) : base(api) { }
		
		/// <summary>
		/// Retrieves the specified CintDemCountry.
		/// </summary>
		/// <param name="cint_dem_country_id">The primary key for CintDemCountry.</param>
		public Task<ItemResult<CintDemCountryInfo>> GetCintDemCountryAsync(Guid cint_dem_country_id)
		{
			// These routes have no version prefix and no brand id, unlike the brand folder routes.
			var request = new RestRequestEx(Method.GET);
			// GET, PUT and DELETE share this path and differ only by HTTP method.
			request.Resource = "cintdemcountries/{cint_dem_country_id}";			
			request.AddUrlSegment("cint_dem_country_id", cint_dem_country_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<CintDemCountryInfo>>(request);
		}


		/// <summary>
		/// Searches for cintdemcountries.
		/// </summary>
		/// <param name="skip">The number of table rows to exclude before returning results. Skip is for paginating among data.</param>
		/// <param name="take">The number of table rows to return. Take is for paginating among data.</param>
		/// <param name="keyword">Text search on CintCountryName.</param>
		/// <param name="order_by">Column to order by.</param>
		/// <param name="descending">Enumerates descending order if true; otherwise, ascending.</param>
		public Task<ListResult<CintDemCountryInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
		{
			// Paging is offset based: skip 10 with take 10 asks for the second page of ten rows.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "cintdemcountries";
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// Empty order_by and keyword are still sent, so the service decides what an empty
			// value means.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<CintDemCountryInfo>>(request);
		}


		/// <summary>
		/// Creates CintDemCountry
		/// </summary>
		/// <param name="cintdemcountry">The cintdemcountry payload.</param>
		public Task<ItemResult<CintDemCountryInfo>> CreateCintDemCountryAsync(CintDemCountryInfo cintdemcountry)
		{
			// POST to the collection route creates; GET on the same route is Find.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "cintdemcountries";
			request.AddJsonBody(cintdemcountry);
			return Sdk.ExecuteAsync<ItemResult<CintDemCountryInfo>>(request);
		}


		/// <summary>
		/// Updates CintDemCountry
		/// </summary>
		/// <param name="cint_dem_country_id">The primary key for cint_dem_country_id.</param>
		/// <param name="cintdemcountry">The cintdemcountry payload.</param>
		public Task<ItemResult<CintDemCountryInfo>> UpdateCintDemCountryAsync(Guid cint_dem_country_id, CintDemCountryInfo cintdemcountry)
		{
			// The id in the path names the record to change, independent of any id carried in the
			// payload.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "cintdemcountries/{cint_dem_country_id}";
			request.AddUrlSegment("cint_dem_country_id", cint_dem_country_id.ToString());
			request.AddJsonBody(cintdemcountry);
			return Sdk.ExecuteAsync<ItemResult<CintDemCountryInfo>>(request);
		}


		/// <summary>
		/// Deletes a CintDemCountry
		/// </summary>
		/// <param name="cint_dem_country_id">The primary key for item.</param>
		public Task<ActionResult> DeleteCintDemCountryAsync(Guid cint_dem_country_id)
		{
			// The result is an ActionResult with no item, so the deleted record is not returned.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "cintdemcountries/{cint_dem_country_id}";
			request.AddUrlSegment("cint_dem_country_id", cint_dem_country_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
