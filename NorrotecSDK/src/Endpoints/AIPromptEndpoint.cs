/*
 * Wraps CRUD calls for AI prompts, which, unlike the other AI resources, are addressed by prompt
 * id alone with no brand segment. Each method builds a new request, substitutes the id into the
 * path, adds a JSON body for create and update, and returns the Task produced by the Sdk member's
 * ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
  public class AIPromptEndpoint : EndpointBase {
    public AIPromptEndpoint(NorrotecSDK api) : base(api) {

    }

    public Task<ItemResult<Norrotec.SDK.Models.AIPromptInfo>> GetAIPromptAsync(System.Guid ai_prompt_id) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "aiprompts/{ai_prompt_id}";

      request.AddUrlSegment("ai_prompt_id",ai_prompt_id.ToString());

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIPromptInfo>>(request);
    }

    /// <summary>
    /// Posts to the collection path with no id in the URL, so any id the new prompt receives comes
    /// back in the returned ItemResult.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIPromptInfo>> CreateAIPromptAsync(Norrotec.SDK.Models.AIPromptInfo aiprompt) {

      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "aiprompts";

      request.AddJsonBody(aiprompt);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIPromptInfo>>(request);
    }


    /// <summary>
    /// The id in the path selects the prompt to replace, and the whole AIPromptInfo is sent as the
    /// body.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIPromptInfo>> UpdateAIPromptAsync(System.Guid ai_prompt_id,Norrotec.SDK.Models.AIPromptInfo aiprompt) {

      RestRequestEx request = new RestRequestEx(Method.PUT);
      request.Resource = "aiprompts/{ai_prompt_id}";

      request.AddUrlSegment("ai_prompt_id",ai_prompt_id.ToString());

      request.AddJsonBody(aiprompt);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIPromptInfo>>(request);
    }


    /// <summary>
    /// Returns a plain ActionResult, since a delete has no item to give back.
    /// </summary>
    public Task<ActionResult> DeleteAIPromptAsync(System.Guid ai_prompt_id) {

      RestRequestEx request = new RestRequestEx(Method.DELETE);
      request.Resource = "aiprompts/{ai_prompt_id}";

      request.AddUrlSegment("ai_prompt_id",ai_prompt_id.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }



  }
}
