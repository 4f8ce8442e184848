/*
 * Wraps the brand-scoped v2 CRUD routes for AI user inputs. Every path starts with the brand id;
 * get, update and delete also take the input's id, while create posts to the brand path alone.
 * Each method builds a fresh request and returns the Sdk member's ExecuteAsync Task without
 * awaiting it.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
  public class AIUserInputEndpoint : EndpointBase {
    public AIUserInputEndpoint(NorrotecSDK api) : base(api) {

    }

    public Task<ItemResult<Norrotec.SDK.Models.AIUserInputInfo>> GetAIUserInputAsync(System.Guid brand_id,System.Guid ai_user_input_id) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "aiuserinputs/v2/{brand_id}/{ai_user_input_id}";

      request.AddUrlSegment("brand_id",brand_id.ToString());
      request.AddUrlSegment("ai_user_input_id",ai_user_input_id.ToString());

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInputInfo>>(request);
    }


    /// <summary>
    /// Only the brand goes in the URL; the new input's details travel in the JSON body.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserInputInfo>> CreateAIUserInputAsync(System.Guid brand_id,Norrotec.SDK.Models.AIUserInputInfo aiuserinput) {
      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "aiuserinputs/v2/{brand_id}";

      request.AddUrlSegment("brand_id",brand_id.ToString());

      request.AddJsonBody(aiuserinput);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInputInfo>>(request);
    }


    /// <summary>
    /// Both ids must be supplied; the body carries the full AIUserInputInfo that is sent for the
    /// input named by ai_user_input_id.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserInputInfo>> UpdateAIUserInputAsync(System.Guid brand_id,System.Guid ai_user_input_id,Norrotec.SDK.Models.AIUserInputInfo aiuserinput) {

      RestRequestEx request = new RestRequestEx(Method.PUT);
      request.Resource = "aiuserinputs/v2/{brand_id}/{ai_user_input_id}";

      // The order of these two calls does not matter because each value is substituted into its
      // placeholder by name.
      request.AddUrlSegment("ai_user_input_id",ai_user_input_id.ToString());
      request.AddUrlSegment("brand_id",brand_id.ToString());

      request.AddJsonBody(aiuserinput);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInputInfo>>(request);
    }


    /// <summary>
    /// Uses the same path as get and update, with DELETE and no body, and yields an ActionResult
    /// rather than an item.
    /// </summary>
    public Task<ActionResult> DeleteAIUserInputAsync(System.Guid brand_id,System.Guid ai_user_input_id) {

      RestRequestEx request = new RestRequestEx(Method.DELETE);
      request.Resource = "aiuserinputs/v2/{brand_id}/{ai_user_input_id}";

      request.AddUrlSegment("ai_user_input_id",ai_user_input_id.ToString());
      request.AddUrlSegment("brand_id",brand_id.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }



  }
}
