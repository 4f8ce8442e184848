/*
 * Wraps the remote quota entry resources as asynchronous calls. Each method builds a new
 * RestRequestEx, sets a relative path, fills any {name} placeholders from Guid arguments, adds
 * query values or a JSON body, and returns the Task from Sdk.ExecuteAsync without awaiting it. The
 * class holds no fields, so no state passes from one call to the next on the client side. The
 * first part works over QuotaEntryInfo. The second part adds reads typed as QuotaEntry, including
 * totals per quota or per brand and quota.
 */
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using RestSharp;
using System;

namespace Norrotec.SDK.Endpoints
{
    public partial class QuotaEntryEndpoint : EndpointBase
    {
        /// <summary>
        /// The client is handed to EndpointBase; each request below is executed through Sdk.
        /// </summary>
        public QuotaEntryEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a quotaentry.
        /// </summary>
        public Task<ItemResult<QuotaEntryInfo>> GetQuotaEntryAsync(System.Guid quota_entry_id)
        {

          // A new request object is made on every call, so two concurrent calls never share
          // parameters.
          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/{quota_entry_id}";

          // Guid.ToString() uses the default format: 32 hex digits in 8-4-4-4-12 hyphenated
          // groups. That text replaces the {quota_entry_id} token, which is matched by name.
          _path.AddUrlSegment("quota_entry_id", quota_entry_id.ToString());

            // The Task is returned as is, so awaiting it and handling any failure fall to the
            // caller.
            return Sdk.ExecuteAsync<ItemResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Returns quotaentries.
        /// </summary>
        public Task<ListResult<QuotaEntryInfo>> Find(int skip=0, int take=10, string keyword="", string order_by="", bool descending=false, System.Guid? quota_id = null, System.Guid? quota_field_id_1 = null, System.Guid? quota_field_id_2 = null, System.Guid? quota_field_id_3 = null, System.Guid? quota_field_id_4 = null)
        {

          // Every value is added unconditionally, so defaults such as skip 0, take 10, an empty
          // keyword or order_by, false and null Guid filters are passed to AddParameter too.
          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries";

            // skip and take are sent exactly as given, with no range check. Find(skip: 20, take:
            // 10) sends 20 and 10, and a negative value passes through unchanged.
            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);

            _path.AddParameter("keyword", keyword);
            // The quota id and the four quota_field_id filters are independent nullable Guids, so
            // any combination may be set, such as only quota_field_id_2 with the rest left null.
            _path.AddParameter("quota_id", quota_id);
            _path.AddParameter("quota_field_id_1", quota_field_id_1);
            _path.AddParameter("quota_field_id_2", quota_field_id_2);
            _path.AddParameter("quota_field_id_3", quota_field_id_3);
            _path.AddParameter("quota_field_id_4", quota_field_id_4);

            return Sdk.ExecuteAsync<ListResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Returns quotaentries for a quota.
        /// </summary>
        public Task<ListResult<QuotaEntryInfo>> GetQuotaEntryByQuotaAsync(System.Guid quota_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          // The quota id moves into the path here, while paging and sort values stay parameters;
          // unlike Find, no keyword is sent.
          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/by_quota/{quota_id}";

          _path.AddUrlSegment("quota_id", quota_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Returns quotaentries for quotafield1.
        /// </summary>
        public Task<ListResult<QuotaEntryInfo>> GetQuotaEntryByQuotaField1Async(System.Guid quota_field_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          // The by_quotafield1 to by_quotafield4 methods build identical requests except for the
          // digit in this path. The method chosen is therefore what selects the field slot, and
          // the same Guid sent through another of them gives a different request.
          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/by_quotafield1/{quota_field_id}";

          _path.AddUrlSegment("quota_field_id", quota_field_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Returns quotaentries for quotafield2.
        /// </summary>
        public Task<ListResult<QuotaEntryInfo>> GetQuotaEntryByQuotaField2Async(System.Guid quota_field_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/by_quotafield2/{quota_field_id}";

          _path.AddUrlSegment("quota_field_id", quota_field_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Returns quotaentries for quotafield3.
        /// </summary>
        public Task<ListResult<QuotaEntryInfo>> GetQuotaEntryByQuotaField3Async(System.Guid quota_field_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/by_quotafield3/{quota_field_id}";

          _path.AddUrlSegment("quota_field_id", quota_field_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Returns quotaentries for quotafield4.
        /// </summary>
        public Task<ListResult<QuotaEntryInfo>> GetQuotaEntryByQuotaField4Async(System.Guid quota_field_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/by_quotafield4/{quota_field_id}";

          _path.AddUrlSegment("quota_field_id", quota_field_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Creates a quotaentry.
        /// </summary>
        public Task<ItemResult<QuotaEntryInfo>> CreateQuotaEntryAsync(Norrotec.SDK.Models.QuotaEntryInfo quotaentry)
        {

          // A create posts to the collection path with no id in the URL.
          var _path = new RestRequestEx(Method.POST);
          _path.Resource = "quotaentries";


            // The model is serialized as the JSON body; no argument checks are made before
            // sending.
            _path.AddJsonBody(quotaentry);
            return Sdk.ExecuteAsync<ItemResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Updates a quotaentry.
        /// </summary>
        public Task<ItemResult<QuotaEntryInfo>> UpdateQuotaEntryAsync(System.Guid quota_entry_id, Norrotec.SDK.Models.QuotaEntryInfo quotaentry)
        {

          var _path = new RestRequestEx(Method.PUT);
          _path.Resource = "quotaentries/{quota_entry_id}";

          // The path id and any id inside the body model are both sent as given; this method does
          // not compare them.
          _path.AddUrlSegment("quota_entry_id", quota_entry_id.ToString());

            _path.AddJsonBody(quotaentry);
            return Sdk.ExecuteAsync<ItemResult<QuotaEntryInfo>>(_path);
        }

        /// <summary>
        /// Deletes a quotaentry.
        /// </summary>
        public Task<ActionResult> DeleteQuotaEntryAsync(System.Guid quota_entry_id)
        {

          // DELETE carries no body and yields an ActionResult, not the removed entry.
          var _path = new RestRequestEx(Method.DELETE);
          _path.Resource = "quotaentries/{quota_entry_id}";

          _path.AddUrlSegment("quota_entry_id", quota_entry_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(_path);
        }
    }

    public partial class QuotaEntryEndpoint 
    {
        /// <summary>
        /// Lists entries under the for_quota path, typed as QuotaEntry. This differs from
        /// GetQuotaEntryByQuotaAsync, whose by_quota path yields QuotaEntryInfo.
        /// </summary>
        public Task<ListResult<QuotaEntry>> GetQuotaEntryForQuotaAsync(System.Guid quota_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/for_quota/{quota_id}";

          _path.AddUrlSegment("quota_id", quota_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<QuotaEntry>>(_path);
        }

        /// <summary>
        /// The result is ListResult&lt;QuotaEntry,int&gt;, a second type argument the other list
        /// calls here do not use. response_limit is sent even at its default of 0.
        /// </summary>
        public Task<ListResult<QuotaEntry,int>> ComputeTotalsAsync(System.Guid quota_id, int response_limit=0)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/{quota_id}/compute_totals";

          _path.AddUrlSegment("quota_id", quota_id.ToString());

            _path.AddParameter("response_limit", response_limit);


            return Sdk.ExecuteAsync<ListResult<QuotaEntry,int>>(_path);
        }

        public Task<ListResult<QuotaEntry,int>> ComputeTotalsForBrandAsync(System.Guid brand_id, System.Guid quota_id, int response_limit=0)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/{quota_id}/compute_totals_for_brand/{brand_id}";

          // Segments are matched by name, not by argument order. With brand_id B and quota_id Q,
          // the path becomes quotaentries/Q/compute_totals_for_brand/B, even though brand_id is
          // the first parameter.
          _path.AddUrlSegment("brand_id", brand_id.ToString());
          _path.AddUrlSegment("quota_id", quota_id.ToString());

            _path.AddParameter("response_limit", response_limit);


            return Sdk.ExecuteAsync<ListResult<QuotaEntry,int>>(_path);
        }

        /// <summary>
        /// No paging, sort or limit values are sent; only the two path ids are sent.
        /// </summary>
        public Task<ListResult<QuotaEntry>> GetForMissionAsync(System.Guid brand_id, System.Guid mission_id)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "quotaentries/for_mission/{brand_id}/{mission_id}";

          _path.AddUrlSegment("brand_id", brand_id.ToString());
          _path.AddUrlSegment("mission_id", mission_id.ToString());


            return Sdk.ExecuteAsync<ListResult<QuotaEntry>>(_path);
        }

        public Task<ListResult<QuotaEntry>> GetForBrandAsync(System.Guid brand_id, System.Guid quota_id, int response_limit=0)
        {

          var _path = new RestRequestEx(Method.GET);
          // This path puts brand_id before quota_id, the reverse of the compute_totals_for_brand
          // path: brand B and quota Q give quotaentries/for_brand/B/Q.
          _path.Resource = "quotaentries/for_brand/{brand_id}/{quota_id}";

          _path.AddUrlSegment("brand_id", brand_id.ToString());
          _path.AddUrlSegment("quota_id", quota_id.ToString());

            _path.AddParameter("response_limit", response_limit);


            return Sdk.ExecuteAsync<ListResult<QuotaEntry>>(_path);
        }
    }
}
