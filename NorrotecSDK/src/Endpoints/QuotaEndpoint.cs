/*
 * Wraps the quotas routes of the HTTP API in the same way as the other endpoints. It covers
 * reading one quota, several paged searches (general, per brand, per age or region classification,
 * for admin, for brand missions), create, update and delete, and operations on one quota:
 * finalize, regenerate, enable and entry updates. Each method builds a new RestRequestEx and sets
 * the resource path, substituting Guid or bool text into its {placeholders} with AddUrlSegment
 * where the path has them. It adds query parameters or a JSON body and returns the task from
 * Sdk.ExecuteAsync typed to ItemResult, ListResult or ActionResult. The class keeps no state
 * between calls.
 */
using System;
using System.Threading.Tasks;
using Norrotec.SDK;
using RestSharp;
using Newtonsoft.Json;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Responses;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// No fields of its own; every method is independent of the others.
    /// </summary>
    public class QuotaEndpoint : EndpointBase
    {
        public QuotaEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// The quota id is placed in the path only, with no query or body.
        /// </summary>
        public Task<ItemResult<QuotaInfo>> GetQuotaAsync(Guid quota_id)
        {
            var request = new RestRequestEx();
            request.Resource = "quotas/{quota_id}";
            request.AddUrlSegment("quota_id", quota_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<QuotaInfo>>(request);
        }

        /// <summary>
        /// The string filters default to "" rather than null, so keyword and order_by are always
        /// handed to AddParameter as strings; the nullable Guid and enum filters reach it as null
        /// unless set.
        /// </summary>
        public Task<ListResult<QuotaInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? age_classification_id = null,
            Guid? region_classification_id = null,
            QuotaAccessKind? quota_access_kind = null)
        {
            var request = new RestRequestEx();
            request.Resource = "quotas";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // Query parameters are added in a different order than the signature lists them, which
            // changes only their order in the request, not which values are sent.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("age_classification_id", age_classification_id);
            request.AddParameter("region_classification_id", region_classification_id);
            request.AddParameter("quota_access_kind", quota_access_kind);
            return Sdk.ExecuteAsync<ListResult<QuotaInfo>>(request);
        }

        /// <summary>
        /// Returns Quota items rather than QuotaInfo, and scopes the search to one brand through
        /// the path.
        /// </summary>
        public Task<ListResult<Quota>> FindForBrand(
            Guid brand_id,
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? quota_id = null,
            QuotaAccessKind? quota_access_kind = null,
            bool includeMissionSpecific = false)
        {
            var request = new RestRequestEx();
            request.Resource = "quotas/for_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("quota_id", quota_id);
            request.AddParameter("quota_access_kind", quota_access_kind);
            // This key is sent exactly as spelled, in camel case, unlike the snake_case keys
            // around it.
            request.AddParameter("includeMissionSpecific", includeMissionSpecific);
            return Sdk.ExecuteAsync<ListResult<Quota>>(request);
        }

        /// <summary>
        /// The classification id moves from an optional filter, as in Find, into the path; there is
        /// no keyword filter on this route.
        /// </summary>
        public Task<ListResult<QuotaInfo>> GetQuotaByAgeClassificationAsync(
            Guid age_classification_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false,
            QuotaAccessKind? quota_access_kind = null)
        {
            var request = new RestRequestEx();
            request.Resource = "quotas/by_ageclassification/{age_classification_id}";
            request.AddUrlSegment("age_classification_id", age_classification_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("quota_access_kind", quota_access_kind);
            return Sdk.ExecuteAsync<ListResult<QuotaInfo>>(request);
        }

        /// <summary>
        /// Mirror of GetQuotaByAgeClassificationAsync with the region classification id in the path
        /// instead.
        /// </summary>
        public Task<ListResult<QuotaInfo>> GetQuotaByRegionClassificationAsync(
            Guid region_classification_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false,
            QuotaAccessKind? quota_access_kind = null)
        {
            var request = new RestRequestEx();
            request.Resource = "quotas/by_regionclassification/{region_classification_id}";
            request.AddUrlSegment("region_classification_id", region_classification_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("quota_access_kind", quota_access_kind);
            return Sdk.ExecuteAsync<ListResult<QuotaInfo>>(request);
        }

        /// <summary>
        /// Takes only paging, keyword and sorting; no id or access-kind filter is sent.
        /// </summary>
        public Task<ListResult<Quota>> FindForAdmin(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            request.Resource = "quotas/for_admin";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<Quota>>(request);
        }

        /// <summary>
        /// The whole QuotaInfo is serialized as the JSON body, and the server's saved copy comes
        /// back as an ItemResult.
        /// </summary>
        public Task<ItemResult<QuotaInfo>> CreateQuotaAsync(QuotaInfo quota)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "quotas";
            request.AddJsonBody(quota);
            return Sdk.ExecuteAsync<ItemResult<QuotaInfo>>(request);
        }

        /// <summary>
        /// The id used for the path is the quota_id argument, not any id inside the body, so the
        /// two can differ if the caller passes mismatched values.
        /// </summary>
        public Task<ItemResult<QuotaInfo>> UpdateQuotaAsync(Guid quota_id, QuotaInfo quota)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "quotas/{quota_id}";
            request.AddUrlSegment("quota_id", quota_id.ToString());
            request.AddJsonBody(quota);
            return Sdk.ExecuteAsync<ItemResult<QuotaInfo>>(request);
        }

        /// <summary>
        /// Only an ActionResult comes back, with no quota data.
        /// </summary>
        public Task<ActionResult> DeleteQuotaAsync(Guid quota_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "quotas/{quota_id}";
            request.AddUrlSegment("quota_id", quota_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// dry_run defaults to false, so a call without it asks for a real finalize rather than a
        /// trial.
        /// </summary>
        public Task<ActionResult> FinalizeAsync(Guid quota_id, bool dry_run = false)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "quotas/{quota_id}/finalize";
            request.AddUrlSegment("quota_id", quota_id.ToString());
            request.AddParameter("dry_run", dry_run);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Sends no body; the server answers with the quota's entries as a list of QuotaEntry.
        /// </summary>
        public Task<ListResult<QuotaEntry>> RegenerateAsync(Guid quota_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "quotas/{quota_id}/regenerate";
            request.AddUrlSegment("quota_id", quota_id.ToString());
            return Sdk.ExecuteAsync<ListResult<QuotaEntry>>(request);
        }

        /// <summary>
        /// The flag is part of the path rather than the query or body.
        /// </summary>
        public Task<ActionResult> EnableAsync(Guid quota_id, bool enabled)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "quotas/{quota_id}/enable/{enabled}";
            request.AddUrlSegment("quota_id", quota_id.ToString());
            // bool.ToString yields "True" or "False", so enabling quota q requests
            // quotas/q/enable/True.
            request.AddUrlSegment("enabled", enabled.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Same route as FindForBrand but with POST and a Quota as the JSON body, so the method
        /// chooses between search and create.
        /// </summary>
        public Task<ItemResult<Quota>> CreateForBrandAsync(Guid brand_id, Quota quota)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "quotas/for_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(quota);
            return Sdk.ExecuteAsync<ItemResult<Quota>>(request);
        }

        /// <summary>
        /// The entries come back as a list of QuotaEntry, the same shape RegenerateAsync returns.
        /// </summary>
        public Task<ListResult<QuotaEntry>> UpdateEntriesAsync(Guid quota_id, QuotaEntryUpdateRequest updateRequest)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "quotas/{quota_id}/update_entries";
            request.AddUrlSegment("quota_id", quota_id.ToString());
            request.AddJsonBody(updateRequest);
            return Sdk.ExecuteAsync<ListResult<QuotaEntry>>(request);
        }

        /// <summary>
        /// Returns CombinedQuota items and, by default, asks for system-provided quotas to be
        /// loaded too.
        /// </summary>
        public Task<ListResult<CombinedQuota>> FindQuotasForBrandMissions(Guid brand_id, string keyword = "", bool load_system_provided_quotas = true)
        {
            var request = new RestRequestEx();
            request.Resource = "quotas/for_brand_missions/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("keyword", keyword);
            // Pass false here to send load_system_provided_quotas=false; any other value keeps the
            // default of true.
            request.AddParameter("load_system_provided_quotas", load_system_provided_quotas);
            return Sdk.ExecuteAsync<ListResult<CombinedQuota>>(request);
        }
    }
}
