#pragma warning disable 1591

namespace Norrotec.SDK.Models.Requests
{
    using System;
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// A request for a random permutation of a MaxDiff permutation set.
    /// </summary>
    public partial class AcquireMaxDiffPermutationRequest
    {
      /// <summary>
      /// A value indicating the Brand which will be affected by the response
      /// </summary>
      [JsonProperty("brand_id")]
      [Description("A value indicating the Brand which will be affected by the response")]
      public Guid brand_id { get; set; }

      /// <summary>
      /// A value indicating the Mission which will be affected by the response
      /// </summary>
      [JsonProperty("mission_id")]
      [Description("A value indicating the Mission which will be affected by the response")]
      public Guid mission_id { get; set; }

      /// <summary>
      /// A value indicating the User who nominally submitted the response
      /// </summary>
      [JsonProperty("user_id")]
      [Description("A value indicating the User who nominally submitted the response")]
      public Guid user_id { get; set; }

      /// <summary>
      /// Identifier for the specific MaxDiff permutation set configured in the Action.
      /// </summary>
      [JsonProperty("maxdiff_permutation_set_id")]
      public Guid maxdiff_permutation_set_id { get; set; }
    }
}
