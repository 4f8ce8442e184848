/*
 * Wraps the protocol/respond routes of the HTTP API as asynchronous methods, building one request
 * per call. Each method creates a RestRequestEx, sets its resource path, fills any {placeholders}
 * with AddUrlSegment, and adds query parameters or a JSON body. It then returns the task from
 * Sdk.ExecuteAsync, typed to the result wrapper the route answers with. The GET-style methods list
 * missions or load one for performing. The POST methods skip, answer or reply to a single action
 * of a mission, and the last method asks for a pre-signed upload URL for an action.
 */
using System;
using System.Threading.Tasks;
using Norrotec.SDK;
using RestSharp;
using Newtonsoft.Json;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using AssetType = Norrotec.SDK.Models.AssetType;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Holds no fields of its own, and every method builds a new request, so no request state
    /// carries over from one call to the next.
    /// </summary>
    public class ProtocolRespondEndpoint : EndpointBase
    {
        public ProtocolRespondEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Every filter is added as a query parameter even when left at its default, so the
        /// nullable filters reach AddParameter as null and mission_kinds/action_kinds as whatever
        /// text the caller passes.
        /// </summary>
        public Task<ListResult<MissionSlim, Models.UserSelf, InteractionResultDetail>> GetAvailableAsync(
            int skip = 0,
            int take = 10,
            bool has_started = false,
            MissionKind? mission_kind = null,
            ActionKind? action_kind = null,
            Guid? brand_id = null,
            Guid? topic_id = null,
            string mission_kinds = null,
            string action_kinds = null,
            Guid? mission_id = null,
            ActionStructureMultipleChoiceKind? multiple_choice_kind = null)
        {
            var request = new RestRequestEx();
            request.Resource = "protocol/respond/available";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("has_started", has_started);
            // How a null nullable or an enum value is written into the query is decided by
            // AddParameter, not here.
            request.AddParameter("mission_kind", mission_kind);
            request.AddParameter("action_kind", action_kind);
            request.AddParameter("brand_id", brand_id);
            request.AddParameter("topic_id", topic_id);
            request.AddParameter("mission_kinds", mission_kinds);
            request.AddParameter("action_kinds", action_kinds);
            request.AddParameter("mission_id", mission_id);
            request.AddParameter("multiple_choice_kind", multiple_choice_kind);
            // The generic type given to ExecuteAsync decides what the response body is read into,
            // so it must match this route's payload, here a list of MissionSlim.
            return Sdk.ExecuteAsync<ListResult<MissionSlim, Models.UserSelf, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Unlike GetAvailableAsync, this route takes two separate counts, take_in_progress
        /// defaulting to 0 and take_available to 10, and answers with a single
        /// MissionAvailableResponse item rather than a list.
        /// </summary>
        public Task<ItemResult<MissionAvailableResponse, string, InteractionResultDetail>> GetAllAvailableAsync(
            int take_in_progress = 0,
            int take_available = 10,
            string mission_kinds = null,
            string action_kind_variants = null,
            Guid? mission_id = null)
        {
            var request = new RestRequestEx();
            request.Resource = "protocol/respond/all_available";
            request.AddParameter("take_in_progress", take_in_progress);
            request.AddParameter("take_available", take_available);
            request.AddParameter("mission_kinds", mission_kinds);
            request.AddParameter("action_kind_variants", action_kind_variants);
            request.AddParameter("mission_id", mission_id);
            return Sdk.ExecuteAsync<ItemResult<MissionAvailableResponse, string, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Both ids go into the path only; the request carries no query parameters and no body.
        /// </summary>
        public Task<ItemResult<MissionSlim, string, InteractionResultDetail>> GetForPerformingAsync(Guid brand_id, Guid mission_id)
        {
            var request = new RestRequestEx();
            // AddUrlSegment swaps each {name} for the Guid's default ToString text, the
            // 36-character hyphenated form.
            request.Resource = "protocol/respond/{brand_id}/{mission_id}/perform";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MissionSlim, string, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// The action is taken from input.action_id rather than a separate argument, so a null
        /// input throws NullReferenceException before any request is sent.
        /// </summary>
        public Task<ItemResult<ActionSlim, Models.UserSlim, InteractionResultDetail>> SkipAsync(
            Guid brand_id,
            Guid mission_id,
            SkipAnswerInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/respond/{brand_id}/{mission_id}/{action_id}/skip";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            // The same input is then serialized whole as the JSON body, so the action id in the
            // path and the one in the body come from one value and always agree.
            request.AddUrlSegment("action_id", input.action_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<ActionSlim, Models.UserSlim, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Same request shape as SkipAsync; only the route name and the detail type,
        /// ActionSubmitDetail instead of InteractionResultDetail, differ.
        /// </summary>
        public Task<ItemResult<ActionSlim, Models.UserSlim, ActionSubmitDetail>> RespondAsync(
            Guid brand_id,
            Guid mission_id,
            ActionResponseInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/respond/{brand_id}/{mission_id}/{action_id}/respond";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("action_id", input.action_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<ActionSlim, Models.UserSlim, ActionSubmitDetail>>(request);
        }

        /// <summary>
        /// Here action_id is a separate argument and ActionRemarkInput is only sent as the body, so
        /// nothing in this method ties the path id to the input's contents.
        /// </summary>
        public Task<ItemResult<ActionSlim, Models.UserSlim>> ReplyAsync(
            Guid brand_id,
            Guid mission_id,
            Guid action_id,
            ActionRemarkInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/respond/{brand_id}/{mission_id}/{action_id}/reply";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<ActionSlim, Models.UserSlim>>(request);
        }

        /// <summary>
        /// Only asks the server for a PreSignedUrl for one action's asset; the upload itself is not
        /// done here, and verb and content_type are forwarded as given, defaulting to "PUT" and
        /// "auto".
        /// </summary>
        public Task<ItemResult<PreSignedUrl>> GetUploadInfoForActionAsync(
            Guid brand_id,
            Guid mission_id,
            Guid action_id,
            AssetType asset_type,
            AssetPurpose asset_purpose,
            string name,
            string verb = "PUT",
            string content_type = "auto")
        {
            var request = new RestRequestEx();
            request.Resource = "protocol/respond/{brand_id}/{mission_id}/{action_id}/prepare_upload";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            // The enums are cast to int, so their numeric values, not their names, are sent.
            request.AddParameter("asset_type", (int)asset_type);
            request.AddParameter("asset_purpose", (int)asset_purpose);
            request.AddParameter("name", name);
            request.AddParameter("verb", verb);
            request.AddParameter("content_type", content_type);
            return Sdk.ExecuteAsync<ItemResult<PreSignedUrl>>(request);
        }
    }
}
