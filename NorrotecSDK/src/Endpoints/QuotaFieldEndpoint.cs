/*
 * Exposes the remote quota field resources as asynchronous calls. Each call builds a fresh
 * RestRequestEx with a relative path, fills named {placeholder} segments from Guid arguments, and
 * adds query values or a JSON body. It then returns the Task from Sdk.ExecuteAsync unawaited. No
 * fields are held, so calls share no client-side state. The first part works with QuotaFieldInfo;
 * the second adds a brand-scoped listing typed as QuotaField.
 */
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using RestSharp;
using System;

namespace Norrotec.SDK.Endpoints
{
    public partial class QuotaFieldEndpoint : EndpointBase
    {
        /// <summary>
        /// The client is handed to EndpointBase; each request below is executed through Sdk.
        /// </summary>
        public QuotaFieldEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a quotafield.
        /// </summary>
        public Task<ItemResult<QuotaFieldInfo>> GetQuotaFieldAsync(System.Guid quota_field_id)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotafields/{quota_field_id}";

          // The Guid is written in its default hyphenated 8-4-4-4-12 form in place of
          // {quota_field_id}.
          _path.AddUrlSegment("quota_field_id", quota_field_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<QuotaFieldInfo>>(_path);
        }

        /// <summary>
        /// Returns quotafields.
        /// </summary>
        public Task<ListResult<QuotaFieldInfo>> Find(int skip=0, int take=10, string keyword="", string order_by="", bool descending=false, System.Guid? quota_id = null)
        {

          // All six values are added whether or not the caller set them. The defaults (0, 10,
          // empty keyword and order_by, false, null quota_id) are therefore passed to AddParameter
          // as well.
          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotafields";

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);

            _path.AddParameter("keyword", keyword);
            _path.AddParameter("quota_id", quota_id);

            return Sdk.ExecuteAsync<ListResult<QuotaFieldInfo>>(_path);
        }

        /// <summary>
        /// Returns quotafields in a quota.
        /// </summary>
        public Task<ListResult<QuotaFieldInfo>> GetQuotaFieldByQuotaAsync(System.Guid quota_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotafields/by_quota/{quota_id}";

          // Unlike Find, the quota id is part of the path here, and there is no keyword value.
          _path.AddUrlSegment("quota_id", quota_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<QuotaFieldInfo>>(_path);
        }

        /// <summary>
        /// Creates a quotafield.
        /// </summary>
        public Task<ItemResult<QuotaFieldInfo>> CreateQuotaFieldAsync(Norrotec.SDK.Models.QuotaFieldInfo quotafield)
        {

          var _path = new RestRequestEx(Method.POST);
          _path.Resource = "quotafields";


            // No id appears in the path for a create; the whole model travels as the JSON body.
            _path.AddJsonBody(quotafield);
            return Sdk.ExecuteAsync<ItemResult<QuotaFieldInfo>>(_path);
        }

        /// <summary>
        /// Updates a quotafield.
        /// </summary>
        public Task<ItemResult<QuotaFieldInfo>> UpdateQuotaFieldAsync(System.Guid quota_field_id, Norrotec.SDK.Models.QuotaFieldInfo quotafield)
        {

          var _path = new RestRequestEx(Method.PUT);
          _path.Resource = "quotafields/{quota_field_id}";

          // The path id and any id inside the body are each sent as given; this method does not
          // compare them.
          _path.AddUrlSegment("quota_field_id", quota_field_id.ToString());

            _path.AddJsonBody(quotafield);
            return Sdk.ExecuteAsync<ItemResult<QuotaFieldInfo>>(_path);
        }

        /// <summary>
        /// Deletes a quotafield.
        /// </summary>
        public Task<ActionResult> DeleteQuotaFieldAsync(System.Guid quota_field_id)
        {

          var _path = new RestRequestEx(Method.DELETE);
          _path.Resource = "quotafields/{quota_field_id}";

          // Only the path id is sent; there is no body, and the result is an ActionResult.
          _path.AddUrlSegment("quota_field_id", quota_field_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(_path);
        }
    }

    public partial class QuotaFieldEndpoint 
    {
        /// <summary>
        /// Returns quotafields in a brand quota.
        /// </summary>
        public Task<ListResult<QuotaField>> GetForBrandAsync(System.Guid brand_id, System.Guid quota_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotafields/for_brand/{brand_id}/{quota_id}";

          // Both ids fill named segments: brand_id B and quota_id Q give
          // quotafields/for_brand/B/Q, followed by the same paging and sort parameters as the
          // other lists.
          _path.AddUrlSegment("brand_id", brand_id.ToString());
          _path.AddUrlSegment("quota_id", quota_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<QuotaField>>(_path);
        }
    }
}
