/*
 * Wraps the brandclustergroups REST resource. It offers an active-by-brand listing with extra
 * cluster_kind and enable_quota_exports filters, an ad hoc ensure_mission POST, and get, find,
 * by-brand listing, create, update and delete. Each method builds a new RestRequestEx, fills
 * placeholders via AddUrlSegment, attaches query parameters or a JSON body, awaits
 * Sdk.ExecuteAsync and returns the typed result as is. No state is kept between calls.
 */
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class BrandClusterGroupEndpoint : EndpointBase
    {
        /// <summary>
        /// Here the placeholder sits mid-path, in brandclustergroups/by_brand/{brand_id}/active,
        /// and the list is typed as BrandClusterGroupData instead of the Info model. The nullable
        /// cluster_kind and enable_quota_exports values are passed straight to AddParameter.
        /// </summary>
        public async Task<ListResult<BrandClusterGroupData>> GetActiveByBrandAsync(Guid brand_id, int skip = 0, int take = 10,
             string keyword = "", string order_by = "", bool descending = false, BrandClusterKind? cluster_kind = null, bool? enable_quota_exports = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclustergroups/by_brand/{{brand_id}}/active";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("cluster_kind", cluster_kind);
            request.AddParameter("enable_quota_exports", enable_quota_exports);
            return await Sdk.ExecuteAsync<ListResult<BrandClusterGroupData>>(request);
        }

        /// <summary>
        /// POSTs a BrandClusterGroup, not the Info model, as JSON with no path id. It returns the
        /// same type wrapped in an ItemResult.
        /// </summary>
        public async Task<ItemResult<BrandClusterGroup>> AdhocEnsureForMissionAsync(BrandClusterGroup brandclustergroup)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandclustergroups/adhoc/ensure_mission";
            request.AddJsonBody(brandclustergroup);

            return await Sdk.ExecuteAsync<ItemResult<BrandClusterGroup>>(request);
        }

        public BrandClusterGroupEndpoint(NorrotecSDK api) : base(api) { }
        /// <summary>
        /// Reads one group by its id.
        /// </summary>
        public async Task<ItemResult<BrandClusterGroupInfo>> GetBrandClusterGroupAsync(Guid brand_cluster_group_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclustergroups/{{brand_cluster_group_id}}";
            request.AddUrlSegment("brand_cluster_group_id", brand_cluster_group_id.ToString());
            return await Sdk.ExecuteAsync<ItemResult<BrandClusterGroupInfo>>(request);
        }

        /// <summary>
        /// Searches the collection root, where the only filter besides keyword is the optional
        /// brand_id. For example, Find(skip: 10) sends skip 10 and take 10.
        /// </summary>
        public async Task<ListResult<BrandClusterGroupInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false,
             Guid? brand_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclustergroups";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("brand_id", brand_id);
            return await Sdk.ExecuteAsync<ListResult<BrandClusterGroupInfo>>(request);
        }

        /// <summary>
        /// Unlike GetActiveByBrandAsync, this uses the plain by_brand path and has no keyword or
        /// cluster filters. It returns BrandClusterGroupInfo.
        /// </summary>
        public async Task<ListResult<BrandClusterGroupInfo>> GetBrandClusterGroupByBrandAsync(Guid brand_id, int skip = 0, int take = 10,
             string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclustergroups/by_brand/{{brand_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await Sdk.ExecuteAsync<ListResult<BrandClusterGroupInfo>>(request);
        }


        /// <summary>
        /// Creates a group from the JSON-serialized model posted to the collection root.
        /// </summary>
        public async Task<ItemResult<BrandClusterGroupInfo>> CreateBrandClusterGroupAsync(BrandClusterGroupInfo brandclustergroup)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandclustergroups";
            request.AddJsonBody(brandclustergroup);
            return await Sdk.ExecuteAsync<ItemResult<BrandClusterGroupInfo>>(request);
        }

        /// <summary>
        /// The id travels in the path and the model in the body, and the two are not checked
        /// against each other here.
        /// </summary>
        public async Task<ItemResult<BrandClusterGroupInfo>> UpdateBrandClusterGroupAsync(Guid brand_cluster_group_id, BrandClusterGroupInfo brandclustergroup)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = $"brandclustergroups/{{brand_cluster_group_id}}";
            request.AddUrlSegment("brand_cluster_group_id", brand_cluster_group_id.ToString());
            request.AddJsonBody(brandclustergroup);
            return await Sdk.ExecuteAsync<ItemResult<BrandClusterGroupInfo>>(request);
        }

        /// <summary>
        /// Sends DELETE with the id in the path only, and the result is an ActionResult.
        /// </summary>
        public async Task<ActionResult> DeleteBrandClusterGroupAsync(Guid brand_cluster_group_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = $"brandclustergroups/{{brand_cluster_group_id}}";
            request.AddUrlSegment("brand_cluster_group_id", brand_cluster_group_id.ToString());
            return await Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
