/*
 * Starts AI screener generation for a brand and fetches the result for a mission. The two calls
 * are linked only on the server: the caller posts an AIUserInput, then later reads the generation
 * back by mission id.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
  public class AIScreenerGeneratorEndpoint : EndpointBase {
    public AIScreenerGeneratorEndpoint(NorrotecSDK api) : base(api) {

    }

    /// <summary>
    /// The AIUserInput is posted as JSON and the same model type is read back from the reply.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserInput>> GenerateScreenerAsync(System.Guid brand_id,Norrotec.SDK.Models.AIUserInput aiUserInput) {
      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "screenergeneration/{brand_id}/generate";

      request.AddUrlSegment("brand_id",brand_id.ToString());

      request.AddJsonBody(aiUserInput);
      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInput>>(request);
    }



    /// <summary>
    /// The reply is deserialized into the two-argument ItemResult, carrying an AIUserInput together
    /// with a Mission.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AIUserInput,Norrotec.SDK.Models.Mission>> GetScreenerGenerationAsync(System.Guid brand_id,System.Guid mission_id) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "screenergeneration/{brand_id}/{mission_id}/screener";

      request.AddUrlSegment("brand_id",brand_id.ToString());
      request.AddUrlSegment("mission_id",mission_id.ToString());

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AIUserInput,Norrotec.SDK.Models.Mission>>(request);
    }

  }
}
