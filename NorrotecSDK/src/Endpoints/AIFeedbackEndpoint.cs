/*
 * Wraps the remote AI-feedback routes: each method builds a new RestRequestEx, fills the route
 * placeholders with the Guid arguments, optionally attaches a JSON body, and returns the Task from
 * the Sdk member's ExecuteAsync without awaiting it. No state is kept between calls, so the
 * methods can be called in any order. Two route families exist: the older get_ai_feedback and
 * submit_ai_feedback routes key feedback by the AI user input it answers, while the v2 routes key
 * it by its own feedback id and exchange AIFeedbackInfo.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
  public class AIFeedbackEndpoint : EndpointBase {
    /// <summary>
    /// Looks feedback up by the user input it belongs to, not by a feedback id, so it suits callers
    /// that only hold an ai_user_input_id.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIFeedback>> GetAIFeedbackByAIInputAsync(System.Guid brand_id,System.Guid ai_user_input_id) {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "aifeedbacks/{brand_id}/{ai_user_input_id}/get_ai_feedback";

      // Guid.ToString() gives the hyphenated 36-character form, which replaces the matching
      // {brand_id} placeholder by name.
      request.AddUrlSegment("brand_id",brand_id.ToString());
      request.AddUrlSegment("ai_user_input_id",ai_user_input_id.ToString());
      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIFeedback>>(request);
    }


    /// <summary>
    /// The request model is sent as the POST body and the reply is read back as an AIFeedback
    /// rather than AIFeedbackInfo.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIFeedback>> SubmitAIFeedbackAsync(System.Guid brand_id,System.Guid ai_user_input_id,Norrotec.SDK.Models.Requests.AIFeedbackInputRequest aIFeedback) {

      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "aifeedbacks/{brand_id}/{ai_user_input_id}/submit_ai_feedback";

      request.AddUrlSegment("brand_id",brand_id.ToString());
      request.AddUrlSegment("ai_user_input_id",ai_user_input_id.ToString());

      request.AddJsonBody(aIFeedback);
      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIFeedback>>(request);
    }


    public AIFeedbackEndpoint(NorrotecSDK api) : base(api) {

    }

    /// <summary>
    /// Uses the v2 route keyed by the feedback's own id; Update and Delete share this exact path
    /// and differ only in HTTP method.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIFeedbackInfo>> GetAIFeedbackAsync(System.Guid brand_id,System.Guid ai_feedback_id) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "aifeedbacks/v2/{brand_id}/{ai_feedback_id}";

      request.AddUrlSegment("brand_id",brand_id.ToString());
      request.AddUrlSegment("ai_feedback_id",ai_feedback_id.ToString());

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIFeedbackInfo>>(request);
    }


    public Task<ItemResult<Norrotec.SDK.Models.AIFeedbackInfo>> UpdateAIFeedbackAsync(System.Guid brand_id,System.Guid ai_feedback_id,Norrotec.SDK.Models.AIFeedbackInfo aifeedback) {

      RestRequestEx request = new RestRequestEx(Method.PUT);
      request.Resource = "aifeedbacks/v2/{brand_id}/{ai_feedback_id}";

      // Placeholders are matched by name, so adding ai_feedback_id before brand_id still yields
      // the same URL.
      request.AddUrlSegment("ai_feedback_id",ai_feedback_id.ToString());
      request.AddUrlSegment("brand_id",brand_id.ToString());

      request.AddJsonBody(aifeedback);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIFeedbackInfo>>(request);
    }


    public Task<ActionResult> DeleteAIFeedbackAsync(System.Guid brand_id,System.Guid ai_feedback_id) {

      RestRequestEx request = new RestRequestEx(Method.DELETE);
      request.Resource = "aifeedbacks/v2/{brand_id}/{ai_feedback_id}";

      request.AddUrlSegment("ai_feedback_id",ai_feedback_id.ToString());
      request.AddUrlSegment("brand_id",brand_id.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }



  }
}
