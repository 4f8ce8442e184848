#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;

    /// <summary>
    /// Validation results and translation data for a single excel cell.
    /// </summary>
    public partial class TranslationItem
    {
      /// <summary>
      /// The unique sub-key within the parent translatable resource.
      /// </summary>
      [JsonProperty("key")]
      public string key { get; set; }

      /// <summary>
      /// The platform of the the translatable resource.
      /// </summary>
      [JsonProperty("platform")]
      public string platform { get; set; }

      /// <summary>
      /// The translated resource that should replace existing content.
      /// </summary>
      [JsonProperty("translation")]
      public string translation { get; set; }

      /// <summary>
      /// The row number of the chart where this translation was found.
      /// </summary>
      [JsonProperty("row")]
      public int row { get; set; }

      /// <summary>
      /// A user-friendly message to read that may explain issues with validation.
      /// </summary>
      [JsonProperty("message")]
      public string message { get; set; }

      /// <summary>
      /// A value indicating whether the excel row provided by the user is valid, and the translation is ready to be updated.
      /// </summary>
      [JsonProperty("ready")]
      public bool ready { get; set; }
    }
}
