/*
 * Wraps the brand-scoped v2 CRUD routes for AI user prompts, following the same pattern as the AI
 * user input calls. Every path begins with the brand id and, except for create, ends with the
 * prompt's id. Each call is independent: a new request is built, placeholders are filled from the
 * Guid arguments, a JSON body is attached for create and update, and the Task from ExecuteAsync is
 * returned unawaited.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
  public class AIUserPromptEndpoint : EndpointBase {
    public AIUserPromptEndpoint(NorrotecSDK api) : base(api) {

    }

    /// <summary>
    /// Reads one prompt as AIUserPromptInfo; both ids are needed because the route nests the prompt
    /// under its brand.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserPromptInfo>> GetAIUserPromptAsync(System.Guid brand_id,System.Guid ai_user_prompt_id) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "aiuserprompts/v2/{brand_id}/{ai_user_prompt_id}";

      request.AddUrlSegment("brand_id",brand_id.ToString());
      request.AddUrlSegment("ai_user_prompt_id",ai_user_prompt_id.ToString());

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserPromptInfo>>(request);
    }


    /// <summary>
    /// Posts to the brand path without a prompt id, so the result holds the prompt as the reply
    /// returns it.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserPromptInfo>> CreateAIUserPromptAsync(System.Guid brand_id,Norrotec.SDK.Models.AIUserPromptInfo aiuserprompt) {
      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "aiuserprompts/v2/{brand_id}";

      request.AddUrlSegment("brand_id",brand_id.ToString());

      request.AddJsonBody(aiuserprompt);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserPromptInfo>>(request);
    }


    /// <summary>
    /// Both placeholders must be filled before sending, or the literal braces would stay in the
    /// path.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserPromptInfo>> UpdateAIUserPromptAsync(System.Guid brand_id,System.Guid ai_user_prompt_id,Norrotec.SDK.Models.AIUserPromptInfo aiuserprompt) {

      RestRequestEx request = new RestRequestEx(Method.PUT);
      request.Resource = "aiuserprompts/v2/{brand_id}/{ai_user_prompt_id}";

      request.AddUrlSegment("ai_user_prompt_id",ai_user_prompt_id.ToString());
      request.AddUrlSegment("brand_id",brand_id.ToString());

      request.AddJsonBody(aiuserprompt);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserPromptInfo>>(request);
    }


    /// <summary>
    /// Deletes by the same two-id path and returns an ActionResult with no item.
    /// </summary>
    public Task<ActionResult> DeleteAIUserPromptAsync(System.Guid brand_id,System.Guid ai_user_prompt_id) {

      RestRequestEx request = new RestRequestEx(Method.DELETE);
      request.Resource = "aiuserprompts/v2/{brand_id}/{ai_user_prompt_id}";

      request.AddUrlSegment("ai_user_prompt_id",ai_user_prompt_id.ToString());
      request.AddUrlSegment("brand_id",brand_id.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }



  }
}
