#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Includes information regarding Brand dashboard.
    /// </summary>
    public partial class InsightBrandDashboardInfo
    {
      /// <summary>
      /// List of <see cref="Mission"/>s
      /// </summary>
      [JsonProperty("missions")]
      [Description("List of Missions")]
      public ListResult<Mission> missions { get; set; }
    }
}
