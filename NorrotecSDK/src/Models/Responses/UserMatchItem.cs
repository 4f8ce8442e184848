#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using System;
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// A single matching-item result for the user upload.
    /// </summary>
    public partial class UserMatchItem
    {
      /// <summary>
      /// A hashed value representing the submitted search query.
      /// </summary>
      [JsonProperty("hashed")]
      [Description("A hashed value representing the submitted search query.")]
      public string hashed { get; set; }

      /// <summary>
      /// The client-side user's email, if a match in Norrotec's system was found.
      /// </summary>
      [JsonProperty("matched_email")]
      [Description("The client-side user's email, if a match in Norrotec's system was found.")]
      public string matched_email { get; set; }

      /// <summary>
      /// The identifier of the user in Norrotec's system, if a match was found.
      /// </summary>
      [JsonProperty("user_id")]
      [Description("The identifier of the user in Norrotec's system, if a match was found.")]
      public Guid? user_id { get; set; }

      /// <summary>
      /// The row number reported by the system.
      /// </summary>
      [JsonProperty("row")]
      [Description("The row number reported by the system.")]
      public int row { get; set; }

      /// <summary>
      /// A user-friendly message, such as the outcome or reason behind a matching result.
      /// </summary>
      [JsonProperty("message")]
      [Description("A user-friendly message, such as the outcome or reason behind a matching result.")]
      public string message { get; set; }

      /// <summary>
      /// A value indicating if this item was ready for upload, if applicable. If all items are not ready, then the upload will fail.
      /// </summary>
      [JsonProperty("ready")]
      [Description("A value indicating if this item was ready for upload, if applicable. If all items are not ready, then the upload will fail.")]
      public bool ready { get; set; }
    }
}
