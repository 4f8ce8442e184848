#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using System;
    using Newtonsoft.Json;
    using Norrotec.SDK.Models.Requests;

    /// <summary>
    /// Includes Turf Simulation information.
    /// </summary>
    public partial class InsightTurfSimulationInfo
    {
      /// <summary>
      /// Identifier for the Brand associated with this Action.
      /// </summary>
      [JsonProperty("brand_id")]
      [Description("Identifier for the Brand associated with this Action.")]
      public Guid brand_id { get; set; }

      /// <summary>
      /// Identifier for the Action that this simulation was run against.
      /// </summary>
      [JsonProperty("action_id")]
      [Description("Identifier for the Action that this simulation was run against.")]
      public Guid action_id { get; set; }

      /// <summary>
      /// A list of Turf Simulation results.
      /// </summary>
      [JsonProperty("turf_results")]
      [Description("A list of Turf Simulation results.")]
      public System.Collections.Generic.List<InsightTurfSimulationItem> turf_results { get; set; }
      
      /// <summary>
      /// Echoes the simulation input the results were computed from, so callers can match results
      /// to their request.
      /// </summary>
      [JsonProperty("input")]
      public InsightTurfSimulationInput input { get; set; }
      
      /// <summary>
      /// Number of responses the simulation was based on; reach and frequency figures are relative
      /// to this.
      /// </summary>
      [JsonProperty("response_count")]
      public int response_count { get; set; }
    }
}
