/*
 * Maps brand-user links to typed calls, each building its own RestRequestEx and returning the task
 * from Sdk.ExecuteAsync. Writes and reads use different models: create and update send and receive
 * BrandUser, while the single get and all listings return BrandUserInfo, so the two shapes should
 * not be treated as interchangeable. Reading one record needs both the brand id and the brand-user
 * id in the path, but update and delete address the record by brand_user_id alone. Listings can be
 * filtered by brand, by user, or by both through Find.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class BrandUserEndpoint : EndpointBase
    {
        /// <summary>
        /// Posts the BrandUser as JSON to the collection path, and the result is typed
        /// ItemResult&lt;BrandUser&gt;, not the BrandUserInfo the getters return.
        /// </summary>
        public Task<ItemResult<BrandUser>> CreateBrandUserAsync(BrandUser branduser)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "brandusers";
            request.AddJsonBody(branduser);
            return Sdk.ExecuteAsync<ItemResult<BrandUser>>(request);
        }

        /// <summary>
        /// Addresses the record by brand_user_id only, with no brand id in the path, unlike
        /// GetBrandUserAsync below.
        /// </summary>
        public Task<ItemResult<BrandUser>> UpdateBrandUserAsync(Guid brand_user_id, BrandUser branduser)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "brandusers/{brand_user_id}";
            request.AddUrlSegment("brand_user_id", brand_user_id.ToString());
            // The body replaces the record's contents; nothing here compares an id inside
            // branduser with the path id.
            request.AddJsonBody(branduser);
            return Sdk.ExecuteAsync<ItemResult<BrandUser>>(request);
        }

        /// <summary>
        /// Uses the same single-id path as the update above and returns only an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteBrandUserAsync(Guid brand_user_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "brandusers/{brand_user_id}";
            request.AddUrlSegment("brand_user_id", brand_user_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// It is declared after the write methods, but that order has no effect in C#; it only
        /// forwards api to EndpointBase.
        /// </summary>
        public BrandUserEndpoint(NorrotecSDK api)
            : base(api)
        {
        }        

        /// <summary>
        /// Get BrandUser 
        /// </summary>
        /// <param name="brand_id">brand_id</param>
        /// <param name="brand_user_id">brand_user_id</param>
        public Task<ItemResult<BrandUserInfo>> GetBrandUserAsync(Guid brand_id, Guid brand_user_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandusers/{brand_id}/{brand_user_id}";
            // Segments are substituted by placeholder name, not by call order, so adding
            // brand_user_id first still yields brandusers/{brand_id}/{brand_user_id}. Swapping the
            // two Guid arguments at the call site would compile and silently address a different
            // path.
            request.AddUrlSegment("brand_user_id", brand_user_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<BrandUserInfo>>(request);
        }

        /// <summary>
        /// Get BrandUser Listings
        /// </summary>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="keyword">keyword</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        /// <param name="brand_id">brand_id</param>
        /// <param name="user_id">user_id</param>
        public Task<ListResult<BrandUserInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? brand_id = null,
            Guid? user_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandusers";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Both id filters are optional and are passed to AddParameter even when null.
            request.AddParameter("brand_id", brand_id);
            request.AddParameter("user_id", user_id);
            return Sdk.ExecuteAsync<ListResult<BrandUserInfo>>(request);
        }

        /// <summary>
        /// Get BrandUser Listings by brand
        /// </summary>
        /// <param name="brand_id">brand_id</param>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        public Task<ListResult<BrandUserInfo>> GetBrandUserByBrandAsync(
            Guid brand_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The brand id is a required path segment here instead of the optional filter Find
            // takes, and no keyword is accepted.
            request.Resource = "brandusers/by_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandUserInfo>>(request);
        }

        /// <summary>
        /// Get BrandUser Listings by user
        /// </summary>
        /// <param name="user_id">user_id</param>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        public Task<ListResult<BrandUserInfo>> GetBrandUserByUserAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // Same shape as the by-brand listing, keyed by user_id in the path.
            request.Resource = "brandusers/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandUserInfo>>(request);
        }
    }
}
