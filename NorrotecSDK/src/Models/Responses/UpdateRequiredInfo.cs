#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Includes information related to required and recommended client updates, and any related messages concerning the update.
    /// </summary>
    public partial class UpdateRequiredInfo
    {
      /// <summary>
      /// A value indicating whether the update is required in order to continue using the client platform. An immediate update is suggested.
      /// </summary>
      [JsonProperty("required")]
      [Description("A value indicating whether the update is required in order to continue using the client platform. An immediate update is suggested.")]
      public bool required { get; set; }

      /// <summary>
      /// A value indicating whether this client application is not on the latest version.
      /// </summary>
      [JsonProperty("recommended")]
      [Description("A value indicating whether this client application is not on the latest version.")]
      public bool recommended { get; set; }

      /// <summary>
      /// Message providing more details about the state of the update.
      /// </summary>
      [JsonProperty("message")]
      [Description("Message providing more details about the state of the update.")]
      public string message { get; set; }

      /// <summary>
      /// Message token (translation string) for this message.
      /// </summary>
      [JsonProperty("message_token")]
      [Description("Message token (translation string) for this message.")]
      public string message_token { get; set; }
    }
}
