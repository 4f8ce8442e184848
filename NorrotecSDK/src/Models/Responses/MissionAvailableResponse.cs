#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;

    /// <summary>
    /// Returns Missions available for completion, as well as those that are currently in progress.
    /// </summary>
    public partial class MissionAvailableResponse
    {
      /// <summary>
      /// Missions that the authenticated user has access to respond to and is also has begun responding to but has not yet completed.
      /// </summary>
      [JsonProperty("in_progress")]
      [Description("Missions that the authenticated User has access to respond to and is also has begun responding to but has not yet completed.")]
      public ListResult<MissionSlim> in_progress { get; set; }

      /// <summary>
      /// Missions that the authenticated user has access to respond to and has not told the system that they have attempted, paused or completed.
      /// </summary>
      [JsonProperty("available")]
      [Description("Missions that the authenticated User has access to respond to and has not told the system that they have attempted, paused or completed.")]
      public ListResult<MissionSlim> available { get; set; }
    }
}
