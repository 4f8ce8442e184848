/*
 * Wraps a list of per-cell mission translation results under the JSON key items.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Translation data for the workbook upload.
    /// </summary>
    public partial class MissionTranslateData
    {
      /// <summary>
      /// The list starts empty, so a payload without items still yields a non-null list.
      /// </summary>
      public MissionTranslateData()
      {
        this.items  = new System.Collections.Generic.List<MissionTranslateItem>();
      }

      [JsonProperty("items")]
      public System.Collections.Generic.List<MissionTranslateItem> items { get; set; }
    }
}
