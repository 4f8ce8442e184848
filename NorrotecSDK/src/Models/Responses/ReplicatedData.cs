#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// represents each data item in the response data from the <see cref="Norrotec.SDK.Methods.Content.Replication.Replicate"/> call.
    /// </summary>
    public partial class ReplicatedData
    {
      /// <summary>
      /// Raw JSON payloads kept as strings; callers must deserialize them themselves into the shape
      /// they expect.
      /// </summary>
      [JsonProperty("database_json")]
      public string database_json { get; set; }

      [JsonProperty("sdk_json")]
      public string sdk_json { get; set; }
    }
}
