#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using System;
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Provides the identifier for a specific <see cref="VisionVerification"/> requested by <see cref="Brand"/>.
    /// </summary>
    public partial class VisionInputResponse
    {
      /// <summary>
      /// Identifier for the specified <see cref="Vision"/> request.
      /// </summary>
      [JsonProperty("vision_verification_id")]
      [Description("Identifier for the specified Vision request.")]
      public Guid vision_verification_id { get; set; }
    }
}
