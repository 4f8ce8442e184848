#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Includes Mission Statistics information pertaining to <see cref="Action"/> results.
    /// </summary>
    public partial class MissionStatsInfo
    {
      /// <summary>
      /// Number of Users that are available to provide a response to the Mission, based on the lineup and applied filters.
      /// </summary>
      [JsonProperty("available_users")]
      [Description("Number of Users that are available to provide a response to the Mission, based on the lineup and applied filters.")]
      public StatsCount available_users { get; set; }
    }
}
