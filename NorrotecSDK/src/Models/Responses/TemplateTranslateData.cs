/*
 * Wraps per-cell template translation results in a list serialized under the key items.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Translation data for the template upload.
    /// </summary>
    public partial class TemplateTranslateData
    {
      /// <summary>
      /// Starting the list empty keeps items non-null when the payload omits that key.
      /// </summary>
      public TemplateTranslateData()
      {
        this.items  = new System.Collections.Generic.List<TemplateTranslateItem>();
      }

      [JsonProperty("items")]
      public System.Collections.Generic.List<TemplateTranslateItem> items { get; set; }
    }
}
