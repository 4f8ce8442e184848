namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using Norrotec.SDK.Models.Piping;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Saved pipe routes are all scoped by brand, so every call needs the brand id in the path as
    /// well as the pipe or mission id.
    /// </summary>
    public class SavedPipeEndpoint : EndpointBase
    {
        public SavedPipeEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Returns the 'saved' pipe.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="saved_pipe_id"></param>
        public Task<ItemResult<SavedPipe>> GetSavedPipeAsync(Guid brand_id, Guid saved_pipe_id)
        {
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "savedpipes/{brand_id}/{saved_pipe_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("saved_pipe_id", saved_pipe_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SavedPipe>>(request);
        }

        /// <summary>
        /// Returns the saved pipes to be used with mission.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="mission_id"></param>
        public Task<ListResult<SavedPipe>> GetSavedPipeByMissionAsync(Guid brand_id, Guid mission_id)
        {
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "savedpipes/{brand_id}/by_mission/{mission_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            return Sdk.ExecuteAsync<ListResult<SavedPipe>>(request);
        }

        /// <summary>
        /// Create a new savedpipe.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="mission_id"></param>
        /// <param name="input"></param>
        public Task<ItemResult<SavedPipe>> CreateSavedPipeAsync(Guid brand_id, Guid mission_id, SavedPipe input)
        {
            // On create the second path segment is the mission id, while on get, update and delete
            // the same position holds the saved pipe id; the two routes share one shape.
            RestRequestEx request = new RestRequestEx(Method.POST)
            {
                Resource = "savedpipes/{brand_id}/{mission_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            // The pipe is serialised as the body after both segments are set; the mission it
            // belongs to comes from the path.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<SavedPipe>>(request);
        }

        /// <summary>
        /// Updates an existing savedpipe.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="saved_pipe_id"></param>
        /// <param name="input"></param>
        public Task<ItemResult<SavedPipe>> UpdateSavedPipeAsync(Guid brand_id, Guid saved_pipe_id, SavedPipe input)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT)
            {
                Resource = "savedpipes/{brand_id}/{saved_pipe_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("saved_pipe_id", saved_pipe_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<SavedPipe>>(request);
        }

        /// <summary>
        /// Deletes an existing savedpipe.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="saved_pipe_id"></param>
        public Task<ActionResult> DeleteSavedPipeAsync(Guid brand_id, Guid saved_pipe_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE)
            {
                Resource = "savedpipes/{brand_id}/{saved_pipe_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("saved_pipe_id", saved_pipe_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Returns the saved pipes to be used in a mission.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="mission_id"></param>
        /// <param name="current_priority">Priority for the step that the saved pipes are to be used in.</param>
        /// <param name="pipe_data_kinds">Comma separated list of pipe data kind.</param>
        /// <param name="is_qualifier">If the given action_id is a qualifier.</param>
        /// <param name="action_id">Action ID being piped if is_qualifier is true.</param>
        /// <param name="step_kind">step kind being piped if is not an action.</param>
        /// <returns></returns>
        public Task<ItemResult<GetValidMissionPipesResponse>> GetForMissionPipingAsync(
            Guid brand_id,
            Guid mission_id,
            int current_priority = -1,
            string pipe_data_kinds = null,
            bool is_qualifier = false,
            Guid? action_id = null,
            StepKind? step_kind = null)
        {
            // This route has a v2 prefix and returns one response object rather than a list,
            // unlike GetSavedPipeByMissionAsync.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "savedpipes/v2/{brand_id}/for_mission_piping/{mission_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            // The default of -1 is sent as is whenever the caller gives no step priority; what the
            // service does with it is decided there.
            request.AddParameter("current_priority", current_priority);
            // A comma-separated string passed through without checking, like the kind list in
            // research type search.
            request.AddParameter("pipe_data_kinds", pipe_data_kinds);
            request.AddParameter("is_qualifier", is_qualifier);
            // Only meaningful together with is_qualifier; both are sent even when action_id is
            // null.
            request.AddParameter("action_id", action_id);
            // A nullable enum; when set it is sent through RestSharp's parameter formatting, not
            // as a number chosen here.
            request.AddParameter("step_kind", step_kind);
            return Sdk.ExecuteAsync<ItemResult<GetValidMissionPipesResponse>>(request);
        }
    }
}
