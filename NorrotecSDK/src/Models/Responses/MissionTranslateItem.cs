/*
 * Carries one translated cell: action id, translation key, translated and default text, action
 * position and reference text, a message and a ready flag, bound to snake_case JSON names.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Validation results and translation data for a single workbook cell.
    /// </summary>
    public partial class MissionTranslateItem
    {
      /// <summary>
      /// Nothing is set here, so absent keys leave strings null, action_position zero and ready
      /// false.
      /// </summary>
      public MissionTranslateItem()
      {
      }

      [JsonProperty("action_id")]
      public System.Guid action_id { get; set; }

      [JsonProperty("translation_key")]
      public string translation_key { get; set; }

      [JsonProperty("translated_text")]
      public string translated_text { get; set; }

      [JsonProperty("action_position")]
      public int action_position { get; set; }

      [JsonProperty("action_reference_text")]
      public string action_reference_text { get; set; }

      [JsonProperty("default_text")]
      public string default_text { get; set; }

      [JsonProperty("message")]
      public string message { get; set; }

      [JsonProperty("ready")]
      public bool ready { get; set; }
    }
}
