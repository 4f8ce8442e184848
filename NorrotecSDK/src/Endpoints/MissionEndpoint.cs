/*
 * Wraps the REST routes for missions as typed methods, one per call; all but one live under
 * missions/v2. Each method builds a new RestRequestEx with a route template and replaces its
 * {brand_id}, {mission_id} or {language_id} placeholders with Guid strings. It then attaches
 * either one JSON body or a set of named parameters and passes the request to Sdk.ExecuteAsync,
 * returning that task without awaiting it. Requests are never reused or shared between calls, so
 * the methods can be called in any order. Create and update calls for the same mission section
 * mostly share one route and differ only in using POST or PUT.
 */
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Declares no fields of its own, so its behaviour depends only on the NorrotecSDK handed to
    /// the constructor and on what EndpointBase does with it.
    /// </summary>
    public class MissionEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes api to EndpointBase unchanged; every method below sends through this.Sdk, which
        /// it gets from that base.
        /// </summary>
        public MissionEndpoint(NorrotecSDK api)
            : base(api)
        {
        }

        /// <summary>
        /// Posts a profiling question as a standalone mission and deserializes the reply as
        /// ItemResult&lt;Mission&gt;. The update for this route takes a MissionStandAloneInput
        /// body, not a ProfilingMissionRequest.
        /// </summary>
        public Task<ItemResult<Mission>> CreateStandaloneProfilingQuestionAsync(Guid brand_id, ProfilingMissionRequest profilingMissionRequest)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/profiling_question/standalone"
            };
            // AddUrlSegment matches placeholders by name, so the Guid's default string form
            // (hyphenated hexadecimal) replaces {brand_id} wherever it appears in Resource.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The whole request object becomes the JSON body; nothing from it goes into the URL.
            request.AddJsonBody(profilingMissionRequest);
            // This method is not async, so an exception thrown while building the request reaches
            // the caller at the call itself. A failure inside ExecuteAsync arrives through the
            // returned task instead.
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// POST to the standalone route creates the mission. UpdateStandAloneAsync sends the same
        /// input type to the same route with PUT.
        /// </summary>
        public Task<ItemResult<Mission>> CreateStandAloneAsync(Guid brand_id, MissionStandAloneInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/standalone"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Identical to CreateStandAloneAsync except for the PUT verb. The brand comes from the
        /// URL, so any id identifying the mission must be inside the body.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateStandAloneAsync(Guid brand_id, MissionStandAloneInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/standalone"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Uses the profiling-question standalone route with PUT, but its body is a
        /// MissionStandAloneInput, unlike the ProfilingMissionRequest that the POST counterpart
        /// sends.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateStandaloneProfilingQuestionAsync(Guid brand_id, MissionStandAloneInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/profiling_question/standalone"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUT to the external_cint route with a CintMissionInput body. CreateExternalCint just
        /// below uses the same route and body type with POST.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateExternalCint(Guid brand_id, CintMissionInput cintMission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/external_cint"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(cintMission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Creating and updating a Cint-backed mission differ only in the verb, so choosing the
        /// wrong method turns a create into an update on the server side.
        /// </summary>
        public Task<ItemResult<Mission>> CreateExternalCint(Guid brand_id, CintMissionInput cintMission)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/external_cint"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(cintMission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Creates an external-link mission from a general MissionInput rather than a dedicated
        /// input type.
        /// </summary>
        public Task<ItemResult<Mission>> CreateExternalLink(Guid brand_id, MissionInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/external_link"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUT counterpart of CreateExternalLink, on the same route and with the same MissionInput
        /// body.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateExternalLink(Guid brand_id, MissionInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/external_link"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Completes a mission that both URL segments identify. No JSON body is attached; the
        /// optional trim kind travels only as a named parameter.
        /// </summary>
        public Task<ItemResult<Mission>> CompleteMissionAsync(Guid brand_id, Guid mission_id, MissionTrimKind? mission_trim_kind = null)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/{mission_id}/complete"
            };
            // Both placeholders are substituted by name, so the order of these two calls does not
            // matter; here mission_id is filled before brand_id.
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The parameter is added even when mission_trim_kind is left at its default of null;
            // no branch leaves it out.
            request.AddParameter("mission_trim_kind", mission_trim_kind);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Copies a mission and returns the three-argument ItemResult&lt;Mission, string,
        /// MissionMessage&gt;, unlike the ItemResult&lt;Mission&gt; from most other calls here.
        /// </summary>
        public Task<ItemResult<Mission, string, MissionMessage>> CopyMissionAsync(Guid brand_id, Guid mission_id, bool dedup = false, bool clear_rejection = false)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/{mission_id}/copy"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // Both flags are always added. With the defaults, dedup and clear_rejection go out as
            // explicit false values rather than being left out.
            request.AddParameter("dedup", dedup);
            request.AddParameter("clear_rejection", clear_rejection);
            return this.Sdk.ExecuteAsync<ItemResult<Mission, string, MissionMessage>>(request);
        }

        /// <summary>
        /// Builds a new mission from a template described entirely by the JSON body; only the brand
        /// is in the URL.
        /// </summary>
        public Task<ItemResult<Mission>> CreateFromTemplateAsync(Guid brand_id, CreateFromTemplateInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/from_template"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Returns a bare ActionResult, so the caller gets no mission back and must fetch it again
        /// to see the effect of the tokens.
        /// </summary>
        public Task<ActionResult> ApplyTemplateTokensAsync(Guid brand_id, ApplyTemplateTokenInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/apply_template_tokens"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// First of the section updates: screening, sharing, survey, split_testing, maxdiff,
        /// focus_group, targeting and quota. Each one PUTs the same MissionInput type to
        /// missions/v2/{brand_id}/&lt;section&gt;, and only the route suffix changes.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateScreeningAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/screening"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUTs the MissionInput to the sharing section; CreateSharingAsync POSTs to the same
        /// route.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateSharingAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/sharing"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUTs the MissionInput to the survey section; CreateSurveyAsync POSTs to the same route.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateSurveyAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/survey"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUTs the MissionInput to the split_testing section. ValidateSplitTestingAsync checks
        /// concepts under a longer route that includes the mission id.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateSplitTestingAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/split_testing"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUTs the MissionInput to the maxdiff section; CreateMaxDiffAsync POSTs to the same
        /// route.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateMaxDiffAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/maxdiff"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUTs the MissionInput to the focus_group section; CreateFocusGroupAsync POSTs to the
        /// same route.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateFocusGroupAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/focus_group"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUTs the MissionInput to the targeting section. The targeting-based quota lookups
        /// further down read missions through separate find_for_quotas routes.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateTargetingAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/targeting"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// PUTs the MissionInput to the quota section. No POST to a quota route appears in this
        /// class.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateQuotaAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/quota"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// The name says update, but the request is a POST with a MissionTagInput body, not the PUT
        /// the other updates use.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateTagsAsync(Guid brand_id, MissionTagInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/tags"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Creation counterpart of UpdateFocusGroupAsync: same route and body type, sent with POST.
        /// </summary>
        public Task<ItemResult<Mission>> CreateFocusGroupAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/focus_group"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Creation counterpart of UpdateSurveyAsync: same route and body type, sent with POST.
        /// </summary>
        public Task<ItemResult<Mission>> CreateSurveyAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/survey"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }


        /// <summary>
        /// Creation counterpart of UpdateSplitTestingAsync: same route and body type, sent with
        /// POST.
        /// </summary>
        public Task<ItemResult<Mission>> CreateSplitTestingAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/split_testing"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Creation counterpart of UpdateMaxDiffAsync: same route and body type, sent with POST.
        /// </summary>
        public Task<ItemResult<Mission>> CreateMaxDiffAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/maxdiff"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// A GET with no body or parameters; the mission to check is named only by the {mission_id}
        /// segment inside the split_testing path.
        /// </summary>
        public Task<ItemResult<Mission>> ValidateSplitTestingAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/split_testing/{mission_id}/validate_concepts"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Creation counterpart of UpdateScreeningAsync: same route and body type, sent with POST.
        /// </summary>
        public Task<ItemResult<Mission>> CreateScreeningAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/screening"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Creation counterpart of UpdateSharingAsync: same route and body type, sent with POST.
        /// </summary>
        public Task<ItemResult<Mission>> CreateSharingAsync(Guid brand_id, MissionInput mission)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/sharing"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(mission);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// One of the few calls without a brand segment. Both filters are plain strings and are
        /// added as parameters even when left null, so any formatting of the providers value is up
        /// to the caller.
        /// </summary>
        public Task<ListResult<ExternalQuestion>> GetExternalAsync(string session_id = null, string providers = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/external"
            };
            request.AddParameter("session_id", session_id);
            request.AddParameter("providers", providers);
            return this.Sdk.ExecuteAsync<ListResult<ExternalQuestion>>(request);
        }

        /// <summary>
        /// Posts a PartnerResponseRankInput to the rate route under external and returns only an
        /// ActionResult.
        /// </summary>
        public Task<ActionResult> RateResponseAsync(Guid brand_id, PartnerResponseRankInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/external/rate"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Returns mission ids only, not full missions. A null updated_after_utc is passed through
        /// unchanged; a DateTime value is formatted in the invariant culture, so callers should pass UTC as the
        /// name suggests.
        /// </summary>
        public Task<ListResult<Guid>> GetForBrandGlobalAsync(Guid brand_id, DateTime? updated_after_utc = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/global"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The formatted string has no time-zone marker, so the DateTimeKind of the value is
            // not sent. The ?. operator turns a null filter into a null parameter value instead of
            // throwing.
            request.AddParameter("updated_after_utc", updated_after_utc?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return this.Sdk.ExecuteAsync<ListResult<Guid>>(request);
        }

        /// <summary>
        /// Main brand search; every filter below is sent as a named parameter, so leaving one at
        /// its default still sends that default. With defaults the request asks for the first ten
        /// missions ordered by "stamp_utc", which is the string nameof(Mission.stamp_utc) yields,
        /// descending.
        /// </summary>
        public Task<ListResult<Mission>> GetForBrandAsync(
            Guid brand_id,
            string mission_status = null,
            MissionKind? mission_kind = null,
            ActionKind? action_kind = null,
            IncludeBool future = IncludeBool.any,
            bool include_stats = false,
            string keyword = "",
            int skip = 0,
            int take = 10,
            string order_by = nameof(Mission.stamp_utc),
            bool descending = true,
            string user_id_creators = null,
            string brand_tag_ids = null,
            ActionStructureMultipleChoiceKind? multiple_choice_kind = null,
            MissionLiveStatus? mission_live_status = null,
            bool? monadic_enabled = null,
            Guid?  cint_country_id = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/search"
            };
            // The one URL segment is the brand; everything else this method sends is a named
            // parameter.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("mission_status", mission_status);
            request.AddParameter("mission_kind", mission_kind);
            request.AddParameter("action_kind", action_kind);
            // future defaults to IncludeBool.any, and that value is sent explicitly rather than
            // omitted.
            request.AddParameter("future", future);
            request.AddParameter("include_stats", include_stats);
            // skip and take form offset paging: skip = 20 and take = 10 ask for the 21st to 30th
            // matches. Neither value is range-checked here, so negative or zero values reach the
            // server as given.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // keyword defaults to an empty string, not null, so a default search still sends an
            // empty keyword parameter.
            request.AddParameter("keyword", keyword);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // user_id_creators and brand_tag_ids are single strings passed through untouched;
            // joining several ids into one value is the caller's job.
            request.AddParameter("user_id_creators", user_id_creators);
            request.AddParameter("brand_tag_ids", brand_tag_ids);
            request.AddParameter("multiple_choice_kind", multiple_choice_kind);
            request.AddParameter("mission_live_status", mission_live_status);
            request.AddParameter("monadic_enabled", monadic_enabled);
            // The nullable filters are added even when null, so the server receives the full set
            // of named parameters on every search.
            request.AddParameter("cint_country_id", cint_country_id);
            return this.Sdk.ExecuteAsync<ListResult<Mission>>(request);
        }

        /// <summary>
        /// A narrower variant of GetForBrandAsync on the brand_targeting route. It lacks the
        /// status, creator, tag, live-status, monadic and Cint country filters, but uses the same
        /// paging and ordering defaults.
        /// </summary>
        public Task<ListResult<Mission>> GetForBrandTargetingAsync(Guid brand_id,
            MissionKind? mission_kind = null,
            ActionKind? action_kind = null,
            IncludeBool future = IncludeBool.any,
            bool include_stats = false,
            string keyword = "",
            int skip = 0,
            int take = 10,
            string order_by = nameof(Mission.stamp_utc),
            bool descending = true,
            ActionStructureMultipleChoiceKind? multiple_choice_kind = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/brand_targeting"
            };
            // Only the brand goes into the URL; the filters that follow are named parameters in
            // the same form as in the full search.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("mission_kind", mission_kind);
            request.AddParameter("action_kind", action_kind);
            request.AddParameter("future", future);
            request.AddParameter("include_stats", include_stats);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("multiple_choice_kind", multiple_choice_kind);
            return this.Sdk.ExecuteAsync<ListResult<Mission>>(request);
        }

        /// <summary>
        /// Cross-tab lookup whose defaults differ from the other searches: order_by is an empty
        /// string and descending is false, so the default request names no sort field.
        /// </summary>
        public Task<ListResult<Mission>> GetForCrossTabAsync(
            Guid brand_id,
            bool only_launched = false,
            string brand_cluster_group_id = "",
            string keyword = "",
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false,
            string brand_tag_ids = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/crosstab"
            };
            // brand_cluster_group_id defaults to an empty string and is always sent, even when the
            // caller does not filter by cluster group.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("only_launched", only_launched);
            request.AddParameter("brand_cluster_group_id", brand_cluster_group_id);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("brand_tag_ids", brand_tag_ids);
            return this.Sdk.ExecuteAsync<ListResult<Mission>>(request);
        }

        /// <summary>
        /// Uses the older route missions/mission_composite/{mission_id}, which has no v2 prefix and
        /// no brand segment, so only the mission id identifies the composite.
        /// </summary>
        public Task<ItemResult<MissionComposite>> GetMissionComposite_Compat(Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/mission_composite/{mission_id}"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<MissionComposite>>(request);
        }

        /// <summary>
        /// Fetches the same MissionComposite type as the compat call, but through the v2 route that
        /// needs the brand id as well.
        /// </summary>
        public Task<ItemResult<MissionComposite>> GetMissionComposite(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/mission_composite/{mission_id}"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<MissionComposite>>(request);
        }

        /// <summary>
        /// Returns a MissionInfo rather than a Mission. The same route with DELETE removes the
        /// mission in DeleteMissionAsync.
        /// </summary>
        public Task<ItemResult<MissionInfo>> GetMissionAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/{mission_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<MissionInfo>>(request);
        }

        /// <summary>
        /// altered_after is required here, unlike the optional date filter on the global id list.
        /// It is formatted in the invariant culture.
        /// </summary>
        public Task<ListResult<Mission>> FindAlteredAfter(Guid brand_id, DateTime altered_after, MissionKind? mission_kind = null)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/altered_after"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // Because altered_after is not nullable, this parameter always carries a formatted
            // value. mission_kind is added whether or not it is null.
            request.AddParameter("altered_after", altered_after.ToString(System.Globalization.CultureInfo.InvariantCulture));
            request.AddParameter("mission_kind", mission_kind);
            return this.Sdk.ExecuteAsync<ListResult<Mission>>(request);
        }

        /// <summary>
        /// A GET keyed by both ids that returns a list of missions from the piping_targeting route.
        /// </summary>
        public Task<ListResult<Mission>> GetMissionTargetingPipingMissionsAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/{mission_id}/piping_targeting"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return this.Sdk.ExecuteAsync<ListResult<Mission>>(request);
        }

        /// <summary>
        /// A POST with no body; the brand, mission and language are all taken from URL segments.
        /// The reply is the two-argument ItemResult&lt;MissionTranslateData,
        /// MissionTranslation&gt;.
        /// </summary>
        public Task<ItemResult<MissionTranslateData, MissionTranslation>> ImportLanguageTranslationsVerboseAsync(Guid brand_id, Guid mission_id, Guid language_id)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/{mission_id}/translations/{language_id}/import_verbose"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("language_id", language_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<MissionTranslateData, MissionTranslation>>(request);
        }

        /// <summary>
        /// Paged lookup on find_for_quotas with the same defaults as the brand search: skip 0, take
        /// 10, order_by "stamp_utc", descending true.
        /// </summary>
        public Task<ListResult<Mission>> GetMissionsForPreviousActionQuotasAsync(Guid brand_id, string keyword = "", int skip = 0, int take = 10, string order_by = nameof(Mission.stamp_utc), bool descending = true)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/find_for_quotas"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("keyword", keyword);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<Mission>>(request);
        }

        /// <summary>
        /// Uses POST so the pending MissionInput can travel as a JSON body. Unlike the sibling
        /// quota lookups there is no keyword, paging or ordering parameter.
        /// </summary>
        public Task<ListResult<Mission>> GetMissionsForPreviousActionQuotasFromPendingTargetsAsync(Guid brand_id, MissionInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/find_for_quotas/pending_targeting"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return this.Sdk.ExecuteAsync<ListResult<Mission>>(request);
        }

        /// <summary>
        /// Same paging and ordering defaults as GetMissionsForPreviousActionQuotasAsync, but scoped
        /// to one mission through the {mission_id} segment in the targeting path.
        /// </summary>
        public Task<ListResult<Mission>> GetMissionsForPreviousActionQuotasFromTargetsAsync(Guid brand_id, Guid mission_id, string keyword = "", int skip = 0, int take = 10, string order_by = nameof(Mission.stamp_utc), bool descending = true)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/find_for_quotas/{mission_id}/targeting"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("keyword", keyword);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<Mission>>(request);
        }

        /// <summary>
        /// A GET on calculate_credits that returns a MissionCostResponse; the mission id comes
        /// after that segment, not directly after the brand.
        /// </summary>
        public Task<ItemResult<MissionCostResponse>> CalculatePendingCreditsAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "missions/v2/{brand_id}/calculate_credits/{mission_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<MissionCostResponse>>(request);
        }

        /// <summary>
        /// Same route template as GetMissionAsync, sent with DELETE, and it returns only an
        /// ActionResult. Mixing up the two methods would remove a mission instead of reading it.
        /// </summary>
        public Task<ActionResult> DeleteMissionAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE)
            {
                Resource = "missions/v2/{brand_id}/{mission_id}"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// The route puts reset_translations before the ids
        /// (missions/v2/reset_translations/{brand_id}/{mission_id}), unlike the other mission
        /// routes where the brand follows v2 directly.
        /// </summary>
        public Task<ActionResult> ResetTranslations(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/reset_translations/{brand_id}/{mission_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Sends both ids in the URL and the weighting settings as the JSON body with PUT, and
        /// returns the updated mission.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateWeighting(Guid brand_id, Guid mission_id, MissionUpdateWeightingInput missionUpdateWeightingInput)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/{mission_id}/weight"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddJsonBody(missionUpdateWeightingInput);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// Shape matches UpdateWeighting: both ids go into the URL and the
        /// MissionResponseUpdateInput becomes the JSON body of a PUT.
        /// </summary>
        public Task<ItemResult<Mission>> UpdateMissionResponseLimitOverrideAsync(Guid brand_id, Guid mission_id, MissionResponseUpdateInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "missions/v2/{brand_id}/{mission_id}/response_limit_override"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return this.Sdk.ExecuteAsync<ItemResult<Mission>>(request);
        }

        /// <summary>
        /// A POST with no body that puts the trim report export in a queue. The call returns a
        /// DataExportRequestSlim rather than the report itself.
        /// </summary>
        public Task<ItemResult<DataExportRequestSlim>> QueueTrimExportAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "missions/v2/{brand_id}/queue/{mission_id}/export_trim_report"
            };
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }
    }
}
