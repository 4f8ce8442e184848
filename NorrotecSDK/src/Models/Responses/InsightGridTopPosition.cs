/*
 * Holds one grid item's average count and percentage as decimals, plus two string lists named for
 * ninety and ninety-five percent confidence, all mapped to snake_case JSON keys through Newtonsoft
 * attributes.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;

    public partial class InsightGridTopPosition
    {
      
      /// <summary>
      /// Both lists start empty, so a payload that omits either key still leaves a non-null list to
      /// iterate.
      /// </summary>
      public InsightGridTopPosition()
      {
        this.top2_ninetyfive_percent_confidence_columns  = new System.Collections.Generic.List<string>();
        this.top2_ninety_percent_confidence_columns  = new System.Collections.Generic.List<string>();
      }

      [JsonProperty("average_count")]
      public decimal average_count { get; set; }

      [JsonProperty("average_percentage")]
      public decimal average_percentage { get; set; }

      [JsonProperty("item")]
      public string item { get; set; }

      [JsonProperty("top2_ninety_percent_confidence_columns")]
      public System.Collections.Generic.List<string> top2_ninety_percent_confidence_columns { get; set; }

      [JsonProperty("top2_ninetyfive_percent_confidence_columns")]
      public System.Collections.Generic.List<string> top2_ninetyfive_percent_confidence_columns { get; set; }
    }
}
