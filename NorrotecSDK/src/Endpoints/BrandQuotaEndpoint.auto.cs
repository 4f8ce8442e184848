/*
 * Issues requests for brandquotas, which can be listed by brand or by quota, and covers create,
 * update, get, search and delete. Find filters by optional brand and quota ids sent as parameters.
 * GetBrandQuotaByBrandAsync and GetBrandQuotaByQuotaAsync instead put one required id in the path
 * and drop the keyword. Every method creates its own RestRequestEx and returns the task from
 * Sdk.ExecuteAsync, so no state carries between calls.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;



namespace Norrotec.SDK.Endpoints
{
public class BrandQuotaEndpoint : EndpointBase
{
	public BrandQuotaEndpoint(NorrotecSDK api) : base(api)
	{
	}

	/// <summary>
	/// Creates a brand quota
	/// </summary>
	public Task<ItemResult<BrandQuotaInfo>> CreateBrandQuotaAsync(BrandQuotaInfo brandquota)
	{
		var request = new RestRequestEx(Method.POST);
		request.Resource = "brandquotas";
		// Creation sends only the JSON body to the bare brandquotas path. Find uses the same path
		// without passing a method.
		request.AddJsonBody(brandquota);

		return Sdk.ExecuteAsync<ItemResult<BrandQuotaInfo>>(request);
	}
	/// <summary>
	/// Updates a brand quota
	/// </summary>
	public Task<ItemResult<BrandQuotaInfo>> UpdateBrandQuotaAsync(Guid brand_quota_id, BrandQuotaInfo brandquota)
	{
		// Update returns an ItemResult holding a BrandQuotaInfo, while delete returns only an
		// ActionResult.
		var request = new RestRequestEx(Method.PUT);
		request.Resource = "brandquotas/{brand_quota_id}";
		request.AddUrlSegment("brand_quota_id", brand_quota_id.ToString());
		request.AddJsonBody(brandquota);

		return Sdk.ExecuteAsync<ItemResult<BrandQuotaInfo>>(request);
	}
	/// <summary>
	/// Gets a brand quota
	/// </summary>
	public Task<ItemResult<BrandQuotaInfo>> GetBrandQuotaAsync(Guid brand_quota_id)
	{
		// The path is the same as for update and delete; the only difference is that no method is
		// passed.
		var request = new RestRequestEx();
		request.Resource = "brandquotas/{brand_quota_id}";
		request.AddUrlSegment("brand_quota_id", brand_quota_id.ToString());

		return Sdk.ExecuteAsync<ItemResult<BrandQuotaInfo>>(request);
	}
	/// <summary>
	/// Get a list of brand quotas
	/// </summary>
	public Task<ListResult<BrandQuotaInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_id = null, Guid? quota_id = null)
	{
		var request = new RestRequestEx();
		request.Resource = "brandquotas";
		request.AddParameter("skip", skip);
		request.AddParameter("take", take);
		request.AddParameter("order_by", order_by);
		request.AddParameter("descending", descending);
		request.AddParameter("keyword", keyword);
		// brand_id and quota_id both default to null and are both added in every case. Supplying
		// both, with skip 0 and take 10, sends the two ids together in one request.
		request.AddParameter("brand_id", brand_id);
		request.AddParameter("quota_id", quota_id);

		return Sdk.ExecuteAsync<ListResult<BrandQuotaInfo>>(request);
	}
	/// <summary>
	/// Gets a list of brand quotas by brand
	/// </summary>
	public Task<ListResult<BrandQuotaInfo>> GetBrandQuotaByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
	{
		var request = new RestRequestEx();
		// The brand id is required in the path, so this route has no keyword or quota id
		// parameter.
		request.Resource = "brandquotas/by_brand/{brand_id}";
		request.AddUrlSegment("brand_id", brand_id.ToString());
		request.AddParameter("skip", skip);
		request.AddParameter("take", take);
		request.AddParameter("order_by", order_by);
		request.AddParameter("descending", descending);

		return Sdk.ExecuteAsync<ListResult<BrandQuotaInfo>>(request);
	}
	/// <summary>
	/// Gets a list of brand quotas by quota
	/// </summary>
	public Task<ListResult<BrandQuotaInfo>> GetBrandQuotaByQuotaAsync(Guid quota_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
	{
		var request = new RestRequestEx();
		// Same paging as the by-brand list, with the quota id in the path in place of the brand
		// id.
		request.Resource = "brandquotas/by_quota/{quota_id}";
		request.AddUrlSegment("quota_id", quota_id.ToString());
		request.AddParameter("skip", skip);
		request.AddParameter("take", take);
		request.AddParameter("order_by", order_by);
		request.AddParameter("descending", descending);

		return Sdk.ExecuteAsync<ListResult<BrandQuotaInfo>>(request);
	}
	/// <summary>
	/// Deletes a brand quota
	/// </summary>
	public Task<ActionResult> DeleteBrandQuotaAsync(Guid brand_quota_id)
	{
		// Delete returns an ActionResult, and the removed quota record is not returned.
		var request = new RestRequestEx(Method.DELETE);
		request.Resource = "brandquotas/{brand_quota_id}";
		request.AddUrlSegment("brand_quota_id", brand_quota_id.ToString());

		return Sdk.ExecuteAsync<ActionResult>(request);
	}
}
}
