/*
 * Builds and sends the insights/v2 HTTP requests for one brand: dashboards, action details, word
 * clouds, cross tabs, sharing, TURF simulations and queued exports. Each method creates a fresh
 * RestRequestEx, fills {brand_id} and any other path placeholders through AddUrlSegment, then adds
 * either query parameters or a JSON body. It returns the Task from Sdk.ExecuteAsync, typed to the
 * result it expects. Nothing is kept between calls, and the brand is chosen per call rather than
 * stored. Reads and most export queue calls use GET, while cross tab, sharing, TURF simulation and
 * the parameterised exports POST a JSON body.
 */
using Newtonsoft.Json;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Declares no fields of its own, so one instance serves every brand: brand_id travels with
    /// each call instead of being held on the object.
    /// </summary>
    public class InsightsEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes api on to EndpointBase and does nothing else; the Sdk member every method below
        /// calls is reached through the base class.
        /// </summary>
        public InsightsEndpoint(NorrotecSDK api) : base(api)
        {

        }

        /// <summary>
        /// Paged, filtered dashboard for one brand. skip and take are sent as given with no range
        /// check here, so a negative or zero take is only rejected, if at all, by the server
        /// response. keyword and order_by default to empty strings but are still added as
        /// parameters.
        /// </summary>
        public Task<ItemResult<InsightBrandDashboardInfo>> GetBrandDashboardAsync(Guid brand_id, bool only_launched = false, string keyword = "", int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // A name in braces is filled by the AddUrlSegment call with the same name, so renaming
            // either side means renaming the other.
            request.Resource = "insights/v2/{brand_id}/brand_dashboard";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("only_launched", only_launched);

            // Not awaited: the method is not async, so the caller awaits the Task from
            // ExecuteAsync. Any exception raised while building the request surfaces at call time
            // rather than inside the task.
            return Sdk.ExecuteAsync<ItemResult<InsightBrandDashboardInfo>>(request);
        }

        /// <summary>
        /// Detail for one action in a brand. word_cloud and word_cloud_flat both default to true
        /// with word_cloud_limit 40. monadic_variant_id, piped_answer_id and grid_top_average are
        /// nullable and passed through as they are.
        /// </summary>
        public Task<ItemResult<InsightActionDetailInfo>> GetActionDetailAsync(Guid brand_id, Guid action_id, bool word_cloud = true, bool word_cloud_flat = true, Guid? monadic_variant_id = null, Guid? piped_answer_id = null, int word_cloud_limit = 40, int? grid_top_average = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/action/{action_id}/detail";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            request.AddParameter("word_cloud", word_cloud);
            request.AddParameter("word_cloud_flat", word_cloud_flat);
            request.AddParameter("word_cloud_limit", word_cloud_limit);
            request.AddParameter("monadic_variant_id", monadic_variant_id);
            request.AddParameter("grid_top_average", grid_top_average);
            request.AddParameter("piped_answer_id", piped_answer_id);

            return Sdk.ExecuteAsync<ItemResult<InsightActionDetailInfo>>(request);
        }

        /// <summary>
        /// Uses the same route as GetWordCloudAsync and differs only in the fixed flat value and in
        /// the result type: string keys here versus KeyPhrase keys there, each paired with an int.
        /// A filter added to one method belongs in the other as well.
        /// </summary>
        public Task<ListResult<string, int>> GetWordCloudFlatAsync(Guid brand_id, Guid action_id, int limit = 30, Guid? monadic_variant_id = null, int? age_min = null, int? age_max = null, Gender? gender = null, DateTime? submitted_start_utc = null, DateTime? submitted_end_utc = null, string keywords = null, Guid? piped_answer_id = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/action/{action_id}/word_cloud";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            // Hard-coded true to match the ListResult<string, int> result type; GetWordCloudAsync
            // sends false and expects KeyPhrase entries instead.
            request.AddParameter("flat", true);
            request.AddParameter("limit", limit);
            request.AddParameter("monadic_variant_id", monadic_variant_id);
            // Optional filters; nothing here checks that age_min is not above age_max.
            request.AddParameter("age_min", age_min);
            request.AddParameter("age_max", age_max);
            request.AddParameter("gender", gender);
            // Rendered with the invariant culture so the query text does not shift with the
            // calling thread's culture, where day and month order and separators vary. ToString
            // does no time zone conversion, so callers must pass values already in UTC; null stays
            // null through the ?. operator.
            request.AddParameter("submitted_start_utc", submitted_start_utc?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            request.AddParameter("submitted_end_utc", submitted_end_utc?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            request.AddParameter("keywords", keywords);
            request.AddParameter("piped_answer_id", piped_answer_id);

            return Sdk.ExecuteAsync<ListResult<string, int>>(request);
        }

        public Task<ListResult<KeyPhrase, int>> GetWordCloudAsync(Guid brand_id, Guid action_id, int limit = 30, Guid? monadic_variant_id = null, int? age_min = null, int? age_max = null, Gender? gender = null, DateTime? submitted_start_utc = null, DateTime? submitted_end_utc = null, string keywords = null, Guid? piped_answer_id = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/action/{action_id}/word_cloud";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            // Hard-coded false; apart from the KeyPhrase result type this is the only difference
            // from GetWordCloudFlatAsync.
            request.AddParameter("flat", false);
            request.AddParameter("limit", limit);
            request.AddParameter("monadic_variant_id", monadic_variant_id);
            request.AddParameter("age_min", age_min);
            request.AddParameter("age_max", age_max);
            request.AddParameter("gender", gender);
            request.AddParameter("submitted_start_utc", submitted_start_utc?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            request.AddParameter("submitted_end_utc", submitted_end_utc?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            request.AddParameter("keywords", keywords);
            request.AddParameter("piped_answer_id", piped_answer_id);

            return Sdk.ExecuteAsync<ListResult<KeyPhrase, int>>(request);
        }

        /// <summary>
        /// POSTs the whole CrossTabInput as JSON, with only the brand in the path. It lacks the
        /// Async suffix but still returns a Task.
        /// </summary>
        public Task<ItemResult<CrossTabOutput>> GetCrossTab(Guid brand_id, CrossTabInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "insights/v2/{brand_id}/cross_tab";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<CrossTabOutput>>(request);
        }

        /// <summary>
        /// Queues a wide-layout demographic CSV for one action. brand_cluster_group_id is a plain
        /// string defaulting to empty, not a Guid, and is sent unchanged. hideEthnicity defaults to
        /// true and its query name is camel case, unlike the snake-case names elsewhere.
        /// </summary>
        public Task<ItemResult<DataExportRequestSlim>> QueueDemographicCSVWideAsync(Guid brand_id, Guid action_id, string brand_cluster_group_id = "", bool hideEthnicity = true)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/queue/demographic/{action_id}/export_csv/wide";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            request.AddParameter("brand_cluster_group_id", brand_cluster_group_id);
            request.AddParameter("hideEthnicity", hideEthnicity);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Counterpart of the wide export on the same path without /wide. show_counts defaults to
        /// false and show_counts_as_newline to true.
        /// </summary>
        public Task<ItemResult<DataExportRequestSlim>> QueueDemographicCSVAsync(Guid brand_id, Guid action_id, bool show_counts = false, bool show_counts_as_newline = true, string brand_cluster_group_id = "")
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/queue/demographic/{action_id}/export_csv";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            request.AddParameter("brand_cluster_group_id", brand_cluster_group_id);
            request.AddParameter("show_counts", show_counts);
            request.AddParameter("show_counts_as_newline", show_counts_as_newline);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Mission-level wide export: the mission goes into the path as {mission_id}, and no action
        /// is involved.
        /// </summary>
        public Task<ItemResult<DataExportRequestSlim>> QueueMissionDemographicCSVWideAsync(Guid brand_id, Guid mission_id, string brand_cluster_group_id = "")
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/queue/missions/{mission_id}/demographic/export_csv/wide";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddParameter("brand_cluster_group_id", brand_cluster_group_id);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Built from query parameters only, unlike GetCrossTab, which posts a body.
        /// column_action_id is a query value rather than a path segment. row_action_ids is one
        /// string passed through unchanged, so its format is up to the caller. include_segments is
        /// a nullable bool defaulting to false.
        /// </summary>
        public Task<ItemResult<DataExportRequestSlim>> QueueCrossTabCSVAsync(Guid brand_id, Guid column_action_id, DemographicKind? demographic = null, string brand_cluster_group_id = "", string row_action_ids = "", bool show_counts = true, bool show_counts_as_newline = true, bool concepts_only = false, bool include_responses = true, bool include_respondents = true, bool include_variants = false, bool group_by_variants = false, bool include_pipes = false, bool group_by_pipes = false, Guid? piped_answer_id = null, bool? include_segments = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/queue/cross_tab/export_csv";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("column_action_id", column_action_id.ToString());
            request.AddParameter("demographic", demographic);
            request.AddParameter("concepts_only", concepts_only);
            request.AddParameter("brand_cluster_group_id", brand_cluster_group_id);
            request.AddParameter("row_action_ids", row_action_ids);
            request.AddParameter("show_counts", show_counts);
            request.AddParameter("show_counts_as_newline", show_counts_as_newline);
            request.AddParameter("include_variants", include_variants);
            request.AddParameter("group_by_variants", group_by_variants);
            request.AddParameter("include_respondents", include_respondents);
            request.AddParameter("include_responses", include_responses);
            request.AddParameter("include_pipes", include_pipes);
            request.AddParameter("group_by_pipes", group_by_pipes);
            request.AddParameter("piped_answer_id", piped_answer_id);
            request.AddParameter("include_segments", include_segments);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// mission_id goes in the query here because this route has no {mission_id} placeholder,
        /// unlike QueueMissionDemographicCSVWideAsync.
        /// </summary>
        public Task<ItemResult<DataExportRequestSlim>> QueueMissionPPTAsync(Guid brand_id, Guid mission_id, string word_cloud_exclusions = "")
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/queue/missions/demographic/export_ppt";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("mission_id", mission_id.ToString());
            request.AddParameter("word_cloud_exclusions", word_cloud_exclusions);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Parameterised form of the mission PowerPoint export: every option travels in the
        /// PowerPointReportRequest body, posted to a different route from QueueMissionPPTAsync.
        /// </summary>
        public Task<ItemResult<DataExportRequestSlim>> QueueMissionPPTWithParametersAsync(Guid brand_id, PowerPointReportRequest reportRequest)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "insights/v2/{brand_id}/queue/missions/export_ppt";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(reportRequest);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Returns a ListResult of export records, where the other queue methods return a single
        /// ItemResult.
        /// </summary>
        public Task<ListResult<DataExportRequestSlim>> QueueMissionVideoAssetAsync(Guid brand_id, VideoAssetReportRequest reportRequest)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "insights/v2/{brand_id}/queue/export_video_asset";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(reportRequest);

            return Sdk.ExecuteAsync<ListResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Yields a bare ActionResult rather than a wrapped item.
        /// </summary>
        public Task<ActionResult> ShareResults(Guid brand_id, ShareInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "insights/v2/{brand_id}/share";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// The mission sits directly after the brand in the path, with no missions prefix.
        /// </summary>
        public Task<ItemResult<MissionSlim>> GetMissionDetailsAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/{mission_id}/detail";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<MissionSlim>>(request);
        }

        public Task<ItemResult<MonadicRatingSummary>> GetMonadicRatingSummaryAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "insights/v2/{brand_id}/{mission_id}/monadic_rating_summary";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<MonadicRatingSummary>>(request);
        }

        /// <summary>
        /// Returns InsightTurfSimulationInfo from one POST with the action in the path.
        /// QueueTurfSimulationAsync instead posts a TurfSimulationReportRequest to a queue route
        /// with only the brand in the path.
        /// </summary>
        public Task<ItemResult<InsightTurfSimulationInfo>> RunTurfSimulationAsync(Guid brand_id, Guid action_id, InsightTurfSimulationInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "insights/v2/{brand_id}/action/{action_id}/turf_simulation";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<InsightTurfSimulationInfo>>(request);
        }

        public Task<ItemResult<DataExportRequestSlim>> QueueTurfSimulationAsync(Guid brand_id, TurfSimulationReportRequest reportRequest)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "insights/v2/{brand_id}/queue/missions/export_turf";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(reportRequest);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }
    }
}
