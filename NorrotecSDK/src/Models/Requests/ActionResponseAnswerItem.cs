#pragma warning disable 1591

namespace Norrotec.SDK.Models.Requests
{
    using System;
    using Newtonsoft.Json;

    public partial class ActionResponseAnswerItem
    {
      /// <summary>
      /// The foreign key of the answer being responded to. If null, <see cref="response_value"/> should be used instead.
      /// </summary>
      [JsonProperty("answer_id")]
      public System.Guid answer_id { get; set; }

      /// <summary>
      /// Free-form answer value; answer_id is a non-nullable Guid, so an absent answer is sent as
      /// an empty Guid.
      /// </summary>
      [JsonProperty("response_value")]
      public string response_value { get; set; }

      [JsonProperty("response_display")]
      public string response_display { get; set; }
    }
}
