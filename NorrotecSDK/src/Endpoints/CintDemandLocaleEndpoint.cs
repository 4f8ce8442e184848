using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle cintdemandlocale calls.
	/// </summary>
	public class CintDemandLocaleEndpoint : EndpointBase
	{
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public CintDemandLocaleEndpoint(NorrotecSDK api) : base(api) { }
		
		/// <summary>
		/// Retrieves the specified CintDemandLocale.
		/// </summary>
		/// <param name="cint_demand_locale_id">The primary key for CintDemandLocale.</param>
		public Task<ItemResult<CintDemandLocaleInfo>> GetCintDemandLocaleAsync(Guid cint_demand_locale_id)
		{
			// These routes have no version prefix and no brand id, unlike the brand folder routes.
			var request = new RestRequestEx(Method.GET);
			// GET, PUT and DELETE share this path and differ only by HTTP method.
			request.Resource = "cintdemandlocales/{cint_demand_locale_id}";			
			request.AddUrlSegment("cint_demand_locale_id", cint_demand_locale_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<CintDemandLocaleInfo>>(request);
		}


		/// <summary>
		/// Searches for cintdemandlocales.
		/// </summary>
		/// <param name="skip">The number of table rows to exclude before returning results. Skip is for paginating among data.</param>
		/// <param name="take">The number of table rows to return. Take is for paginating among data.</param>
		/// <param name="keyword">Text search on CintDemId and LocaleName.</param>
		/// <param name="order_by">Column to order by.</param>
		/// <param name="descending">Enumerates descending order if true; otherwise, ascending.</param>
		public Task<ListResult<CintDemandLocaleInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
		{
			// Paging is offset based: the defaults ask for the first 10 rows.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "cintdemandlocales";
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// Empty order_by and keyword are still sent, so the service decides what an empty
			// value means.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<CintDemandLocaleInfo>>(request);
		}


		/// <summary>
		/// Creates CintDemandLocale
		/// </summary>
		/// <param name="cintdemandlocale">The cintdemandlocale payload.</param>
		public Task<ItemResult<CintDemandLocaleInfo>> CreateCintDemandLocaleAsync(CintDemandLocaleInfo cintdemandlocale)
		{
			// POST to the collection route creates; GET on the same route is Find.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "cintdemandlocales";
			request.AddJsonBody(cintdemandlocale);
			return Sdk.ExecuteAsync<ItemResult<CintDemandLocaleInfo>>(request);
		}


		/// <summary>
		/// Updates CintDemandLocale
		/// </summary>
		/// <param name="cint_demand_locale_id">The primary key for cint_demand_locale_id.</param>
		/// <param name="cintdemandlocale">The cintdemandlocale payload.</param>
		public Task<ItemResult<CintDemandLocaleInfo>> UpdateCintDemandLocaleAsync(Guid cint_demand_locale_id, CintDemandLocaleInfo cintdemandlocale)
		{
			// The id in the path names the record to change, independent of any id carried in the
			// payload.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "cintdemandlocales/{cint_demand_locale_id}";
			request.AddUrlSegment("cint_demand_locale_id", cint_demand_locale_id.ToString());
			request.AddJsonBody(cintdemandlocale);
			return Sdk.ExecuteAsync<ItemResult<CintDemandLocaleInfo>>(request);
		}


		/// <summary>
		/// Deletes a CintDemandLocale
		/// </summary>
		/// <param name="cint_demand_locale_id">The primary key for item.</param>
		public Task<ActionResult> DeleteCintDemandLocaleAsync(Guid cint_demand_locale_id)
		{
			// The result is an ActionResult with no item, so the deleted record is not returned.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "cintdemandlocales/{cint_demand_locale_id}";
			request.AddUrlSegment("cint_demand_locale_id", cint_demand_locale_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
