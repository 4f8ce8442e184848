/*
 * Wraps the summary-generation REST routes of a brand. Each method builds a RestRequestEx, fills
 * the {brand_id} placeholder and an action or mission id into the route template, and passes the
 * request to the shared Sdk.ExecuteAsync, whose task it returns typed with the expected result
 * model. Generation and cancel calls use POST and the two summary reads use GET; only the two
 * generate methods attach a JSON body. The class holds no fields of its own, so the methods do not
 * depend on each other or on call order.
 */
using RestSharp;
using RestSharp.Deserializers;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Missions;
using Norrotec.SDK.Models.Payments;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using Norrotec.SDK.Models.Results;
using Norrotec.SDK.Models.PublicPrivate;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
  // posted
  public class AISummaryEndpoint : EndpointBase
  {
    public AISummaryEndpoint(NorrotecSDK api) : base(api)
    { }

    /// <summary>
    /// Sends input as the JSON body of a POST to the action's generate route; the reply is typed as
    /// an ItemResult of the same AIUserInput model that was sent.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserInput>> GenerateSummaryAsync(System.Guid brand_id, System.Guid action_id, Norrotec.SDK.Models.AIUserInput input)
    {
      RestRequestEx request = new RestRequestEx(Method.POST);
      // AddUrlSegment replaces the braced placeholder with the same name, so each segment name
      // must match the template exactly; a Guid's ToString gives its hyphenated 36-character form
      // in the path.
      request.Resource = "summarygeneration/{brand_id}/{action_id}/generate";
      request.AddUrlSegment("brand_id", brand_id.ToString());
      request.AddUrlSegment("action_id", action_id.ToString());
      request.AddJsonBody(input);
      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInput>>(request);
    }

    /// <summary>
    /// GET with no body; the result type carries two models, the AIUserInput and the Action it
    /// belongs to.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserInput, Norrotec.SDK.Models.Action>> GetSummaryGenerationAsync(System.Guid brand_id, System.Guid action_id)
    {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "summarygeneration/{brand_id}/{action_id}/summary";
      request.AddUrlSegment("brand_id", brand_id.ToString());
      request.AddUrlSegment("action_id", action_id.ToString());
      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInput, Norrotec.SDK.Models.Action>>(request);
    }

    /// <summary>
    /// Mission variant of generation: the body is an AIUserInputRequest, but the reply is still
    /// typed as AIUserInput.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserInput>> GenerateSummaryByMissionAsync(System.Guid brand_id, System.Guid mission_id, Norrotec.SDK.Models.AIUserInputRequest input)
    {
      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "summarygeneration/{brand_id}/{mission_id}/generate_by_mission";
      request.AddUrlSegment("brand_id", brand_id.ToString());
      request.AddUrlSegment("mission_id", mission_id.ToString());
      request.AddJsonBody(input);
      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInput>>(request);
    }

    /// <summary>
    /// Reads the mission-level summary; the result pairs the AIUserInput with the Mission instead
    /// of an Action.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserInput, Norrotec.SDK.Models.Mission>> GetSummaryGenerationByMissionAsync(System.Guid brand_id, System.Guid mission_id)
    {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "summarygeneration/{brand_id}/{mission_id}/summary_by_mission";
      request.AddUrlSegment("brand_id", brand_id.ToString());
      request.AddUrlSegment("mission_id", mission_id.ToString());
      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInput, Norrotec.SDK.Models.Mission>>(request);
    }

    /// <summary>
    /// POST with no body to the mission's cancel route; it returns a plain ActionResult rather than
    /// an item.
    /// </summary>
    public Task<ActionResult> CancelByMission(System.Guid brand_id, System.Guid mission_id)
    {
      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "summarygeneration/{brand_id}/{mission_id}/cancel_by_mission";
      request.AddUrlSegment("brand_id", brand_id.ToString());
      request.AddUrlSegment("mission_id", mission_id.ToString());
      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }

    /// <summary>
    /// Same cancel call as the mission version, but the route is keyed by action id.
    /// </summary>
    public Task<ActionResult> CancelByAction(System.Guid brand_id, System.Guid action_id)
    {
      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "summarygeneration/{brand_id}/{action_id}/cancel_by_action";
      request.AddUrlSegment("brand_id", brand_id.ToString());
      request.AddUrlSegment("action_id", action_id.ToString());
      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }
  }
}
