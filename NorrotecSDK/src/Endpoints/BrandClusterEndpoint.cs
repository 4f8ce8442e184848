/*
 * Wraps the brandclusters REST resource. It lists clusters by cluster group or brand, with
 * separate enabled and active variants, and also offers a messages feed, ad hoc add and remove of
 * respondents singly or in batches, and get, find, create, update and delete. Each method builds a
 * new RestRequestEx, fills path placeholders with AddUrlSegment, adds query parameters or a JSON
 * body, awaits Sdk.ExecuteAsync and returns the typed result untouched. The class keeps no state
 * beyond the Sdk reference from its constructor, so the ad hoc calls carry no client-side
 * ordering.
 */
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class BrandClusterEndpoint : EndpointBase
    {

        /// <summary>
        /// Lists clusters of one cluster group. The group id is a path segment, while brand_id is
        /// an optional extra filter sent alongside the paging and sorting values.
        /// </summary>
        public async Task<ListResult<BrandClusterInfo>> GetBrandClusterByClusterGroupAsync(Guid brand_cluster_group_id, int skip = 0, int take = 10,
             string order_by = "", bool descending = false, Guid? brand_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclusters/by_clustergroup/{{brand_cluster_group_id}}";
            request.AddUrlSegment("brand_cluster_group_id", brand_cluster_group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("brand_id", brand_id);

            return await Sdk.ExecuteAsync<ListResult<BrandClusterInfo>>(request);
        }

        /// <summary>
        /// Differs from the active variant below only in the path segment enabled. Which records
        /// match is decided by the server.
        /// </summary>
        public async Task<ListResult<BrandClusterInfo>> GetEnabledBrandClusterByBrandAsync(Guid brand_id, int skip = 0, int take = 10,
             string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclusters/enabled/by_brand/{{brand_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return await Sdk.ExecuteAsync<ListResult<BrandClusterInfo>>(request);
        }

        /// <summary>
        /// Has the same request shape as the enabled lookup, but uses the active path segment.
        /// </summary>
        public async Task<ListResult<BrandClusterInfo>> GetActiveBrandClusterByBrandAsync(Guid brand_id, int skip = 0, int take = 10,
             string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclusters/active/by_brand/{{brand_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return await Sdk.ExecuteAsync<ListResult<BrandClusterInfo>>(request);
        }

        /// <summary>
        /// Takes no arguments and sends a bare GET with no paging. It returns a ListResult of
        /// UINotificationMessage.
        /// </summary>
        public async Task<ListResult<UINotificationMessage>> GetMessagesAsync()
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclusters/messages";

            return await Sdk.ExecuteAsync<ListResult<UINotificationMessage>>(request);
        }


        /// <summary>
        /// Adds a single respondent. Both ids are path placeholders, the POST carries no body, and
        /// the result is an ItemResult of ActionResponse.
        /// </summary>
        public async Task<ItemResult<ActionResponse>> AdhocAddRespondentAsync(Guid brand_cluster_id, Guid action_response_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandclusters/adhoc/{{brand_cluster_id}}/add_respondent/{{action_response_id}}";
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());
            request.AddUrlSegment("action_response_id", action_response_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<ActionResponse>>(request);
        }

        /// <summary>
        /// Batch form of the single add. The respondents are described by the
        /// BrandClusterRespondentInput body rather than the path, and the result is a ListResult
        /// typed with both ActionResponse and BrandClusterInfo.
        /// </summary>
        public async Task<ListResult<ActionResponse, BrandClusterInfo>> AdhocAddRespondentsAsync(Guid brand_cluster_id, BrandClusterRespondentInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandclusters/adhoc/{{brand_cluster_id}}/add_respondents";
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());

            request.AddJsonBody(input);

            return await Sdk.ExecuteAsync<ListResult<ActionResponse, BrandClusterInfo>>(request);
        }

        /// <summary>
        /// Removal also uses POST, not DELETE, with the same two path placeholders and no body as
        /// the single add.
        /// </summary>
        public async Task<ItemResult<ActionResponse>> AdhocRemoveRespondentAsync(Guid brand_cluster_id, Guid action_response_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandclusters/adhoc/{{brand_cluster_id}}/remove_respondent/{{action_response_id}}";
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());
            request.AddUrlSegment("action_response_id", action_response_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<ActionResponse>>(request);
        }

        /// <summary>
        /// Batch removal, shaped exactly like the batch add but posted to remove_respondents.
        /// </summary>
        public async Task<ListResult<ActionResponse, BrandClusterInfo>> AdhocRemoveRespondentsAsync(Guid brand_cluster_id, BrandClusterRespondentInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandclusters/adhoc/{{brand_cluster_id}}/remove_respondents";
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());

            request.AddJsonBody(input);

            return await Sdk.ExecuteAsync<ListResult<ActionResponse, BrandClusterInfo>>(request);
        }

        public BrandClusterEndpoint(NorrotecSDK api) : base(api) { }
        /// <summary>
        /// Reads one cluster by its id.
        /// </summary>
        public async Task<ItemResult<BrandClusterInfo>> GetBrandClusterAsync(Guid brand_cluster_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclusters/{{brand_cluster_id}}";
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());
            return await Sdk.ExecuteAsync<ItemResult<BrandClusterInfo>>(request);
        }

        /// <summary>
        /// Searches the collection root with paging, sorting, keyword and four optional GUID
        /// filters: brand_id, brand_cluster_group_id, user_id_creator and user_id_modifier. For
        /// example, Find(take: 50, brand_id: b) sends skip 0, take 50, empty keyword and order_by,
        /// and brand_id b.
        /// </summary>
        public async Task<ListResult<BrandClusterInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false,
             Guid? brand_id = null, Guid? brand_cluster_group_id = null, Guid? user_id_creator = null, Guid? user_id_modifier = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclusters";

            // Because the request is a GET, RestSharp places these parameters in the query string.
            // The empty-string defaults are added through AddParameter as well rather than
            // skipped.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("brand_id", brand_id);
            request.AddParameter("brand_cluster_group_id", brand_cluster_group_id);
            request.AddParameter("user_id_creator", user_id_creator);
            request.AddParameter("user_id_modifier", user_id_modifier);

            return await Sdk.ExecuteAsync<ListResult<BrandClusterInfo>>(request);
        }

        /// <summary>
        /// Uses the plain by_brand path rather than the enabled or active ones, with the usual
        /// paging and sorting in the query.
        /// </summary>
        public async Task<ListResult<BrandClusterInfo>> GetBrandClusterByBrandAsync(Guid brand_id, int skip = 0, int take = 10,
             string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = $"brandclusters/by_brand/{{brand_id}}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return await Sdk.ExecuteAsync<ListResult<BrandClusterInfo>>(request);
        }


        /// <summary>
        /// Creates a cluster from the model serialized as JSON. The response is an ItemResult of
        /// BrandClusterInfo.
        /// </summary>
        public async Task<ItemResult<BrandClusterInfo>> CreateBrandClusterAsync(BrandClusterInfo brandcluster)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = $"brandclusters";
            request.AddJsonBody(brandcluster);
            return await Sdk.ExecuteAsync<ItemResult<BrandClusterInfo>>(request);
        }

        /// <summary>
        /// The path id and body model are sent as given, and the client does not compare them.
        /// </summary>
        public async Task<ItemResult<BrandClusterInfo>> UpdateBrandClusterAsync(Guid brand_cluster_id, BrandClusterInfo brandcluster)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = $"brandclusters/{{brand_cluster_id}}";
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());
            request.AddJsonBody(brandcluster);
            return await Sdk.ExecuteAsync<ItemResult<BrandClusterInfo>>(request);
        }

        /// <summary>
        /// Deletes by id with no body and returns an ActionResult.
        /// </summary>
        public async Task<ActionResult> DeleteBrandClusterAsync(Guid brand_cluster_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = $"brandclusters/{{brand_cluster_id}}";
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());
            return await Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
