using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Client for survey step routes under steps/v2, all scoped by brand. The create calls differ
    /// only in the route segment naming the step kind.
    /// </summary>
    public class StepEndpoint : EndpointBase
    {
        /// <summary>
        /// Provides a list of all steps for a brand and mission id grouped by type. 
        /// </summary>
        /// <param name="order_by">If desired, the name of the property whose values are used to order the items as they are given in the list</param>
        /// <param name="descending">If order by is provided, a value indicating whether the list should be in descending order by default false</param>
        public Task<ListResult<Step>> GetPrimaryForMissionAsync(
                Guid brand_id,
                Guid mission_id,
                int skip = 0,
                int take = 10,
                string order_by = "",
                bool descending = false,
                string locale = null,
                bool only_action_prototypes = false,
                bool include_legal = true
            )
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "steps/v2/{brand_id}/primary_for_mission/{mission_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("locale", locale);
            request.AddParameter("only_action_prototypes", only_action_prototypes);
            request.AddParameter("include_legal", include_legal);
            return Sdk.ExecuteAsync<ListResult<Step>>(request);
        }




        /// <summary>
        /// Gets/fetches a step by its id. 
        /// </summary>
        /// <param name="step_id">This is the id of the step you want to get/fetch.</param>
        /// <param name="locale">Optional value representing the language to use to translate any associated action/question text. If not provided, language will be detected from the requesting agent. If no language can be determined, no translation will take place.</param>
        public Task<ItemResult<Step>> GetStepAsync(Guid brand_id, Guid step_id, string locale = null, bool include_advice = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "steps/v2/{brand_id}/{step_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("step_id", step_id.ToString());
            request.AddParameter("locale", locale);
            request.AddParameter("include_advice", include_advice);
            return Sdk.ExecuteAsync<ItemResult<Step>>(request);
        }


        /// <summary>
        /// Creates a screening step based on the provided screening step.
        /// </summary>
        /// <param name="sampling_id">This is the id of the sampling to put the screen step in.</param>
        /// <param name="step">This is the screening step to create.</param>
        public Task<ActionResult> CreateForScreeningAsync(Guid brand_id, Guid sampling_id, Step step)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}/samplings/{sampling_id}/screening";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_id", sampling_id.ToString());
            request.AddJsonBody(step);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }


        /// <summary>
        /// Creates a share step based on provided step.
        /// </summary>
        /// <param name="sampling_id">This is the id of the sampling to put the share step in.</param>
        /// <param name="step">This is the share step to create.</param>
        public Task<ActionResult> CreateForSharingAsync(Guid brand_id, Guid sampling_id, Step step)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}/samplings/{sampling_id}/sharing";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_id", sampling_id.ToString());
            request.AddJsonBody(step);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Creates a review step based on provided step.
        /// </summary>
        /// <param name="sampling_id">This is the id of the sampling to put the review step in.</param>
        /// <param name="step">This is the review step to create.</param>
        public Task<ActionResult> CreateForReviewingAsync(Guid brand_id, Guid sampling_id, Step step)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}/samplings/{sampling_id}/reviewing";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_id", sampling_id.ToString());
            request.AddJsonBody(step);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Creates a report step based on provided step.
        /// </summary>
        /// <param name="sampling_id">This is the id of the sampling to put the report step in.</param>
        /// <param name="step">This is the report step to create.</param>
        public Task<ActionResult> CreateForReportAsync(Guid brand_id, Guid sampling_id, Step step)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}/samplings/{sampling_id}/report";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_id", sampling_id.ToString());
            request.AddJsonBody(step);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Unlike the sampling create calls, this returns an item typed as the SDK's own Action
        /// model. The full name avoids a clash with System.Action.
        /// </summary>
        public Task<ItemResult<Norrotec.SDK.Models.Action>> CreateForMissionAsync(Guid brand_id, Guid mission_id, Step step)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}/missions/{mission_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddJsonBody(step);
            return Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.Action>>(request);
        }

        /// <summary>
        /// Copys an action onto a step.
        /// </summary>
        /// <param name="step_id">This is the step</param>
        /// <param name="action_id">This is the action to copy</param>
        public Task<ItemResult<Norrotec.SDK.Models.Action>> CopyActionAsync(Guid brand_id, Guid step_id, Guid action_id)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}/{step_id}/copy/{action_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("step_id", step_id.ToString());
            request.AddUrlSegment("action_id", action_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.Action>>(request);
        }


        /// <summary>
        /// Creates a step attached to one bundle item of a sampling. The route carries all three
        /// ids.
        /// </summary>
        public Task<ActionResult> CreateForBundleItemAsync(
                                        Guid brand_id,
                                        Guid sampling_id,
                                        Guid sampling_bundle_item_id,
                                        Step step)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}/samplings/{sampling_id}/bundleitems/{sampling_bundle_item_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_id", sampling_id.ToString());
            request.AddUrlSegment("sampling_bundle_item_id", sampling_bundle_item_id.ToString());
            request.AddJsonBody(step);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Sends the whole Step to the step_targets sub-route with PUT and gets the updated step
        /// back.
        /// </summary>
        public Task<ItemResult<Step>> UpdateStepTargetsAsync(
                            Guid brand_id,
                            Guid step_id,
                            Step step
                    )
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "steps/v2/{brand_id}/{step_id}/step_targets";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("step_id", step_id.ToString());
            request.AddJsonBody(step);
            return Sdk.ExecuteAsync<ItemResult<Step>>(request);
        }

        /// <summary>
        /// Updates the priority of a step.
        /// </summary>
        public Task<ActionResult> UpdateStepPriorityAsync(
            Guid brand_id,
            Guid step_id,
            int priority)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}/{step_id}/update_priority/{priority}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("step_id", step_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public StepEndpoint(NorrotecSDK api) : base(api) { }


        /// <summary>
        /// Creates a step from a StepInfo rather than a Step, and returns the created StepInfo.
        /// </summary>
        public Task<ItemResult<Models.StepInfo>> CreateStepAsync(Guid brand_id, StepInfo step)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "steps/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(step);
            return Sdk.ExecuteAsync<ItemResult<Models.StepInfo>>(request);
        }

        /// <summary>
        /// Replaces the step named by the path with the given StepInfo body.
        /// </summary>
        public Task<ItemResult<StepInfo>> UpdateStepAsync(
                Guid brand_id,
                Guid step_id,
                StepInfo step
            )
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "steps/v2/{brand_id}/{step_id}";
            request.AddUrlSegment("step_id", step_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(step);

            return Sdk.ExecuteAsync<ItemResult<StepInfo>>(request);
        }


        /// <summary>
        /// Deletes the step and returns only an action result.
        /// </summary>
        public Task<ActionResult> DeleteStepAsync(
            Guid brand_id,
            Guid step_id
            )
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "steps/v2/{brand_id}/{step_id}";
            request.AddUrlSegment("step_id", step_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
