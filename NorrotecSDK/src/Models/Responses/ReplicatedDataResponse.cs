/*
 * Groups replication output into changed items, each holding database and SDK JSON strings, and
 * the GUIDs of deleted items.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using System;
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// synced data from the <see cref="Norrotec.SDK.Methods.Content.Replication.Replicate"/> call.
    /// </summary>
    public partial class ReplicatedDataResponse
    {
      /// <summary>
      /// Both arrays stay null when their key is absent from the payload.
      /// </summary>
      [JsonProperty("changed_items")]
      public Norrotec.SDK.Models.Responses.ReplicatedData[] ChangedItems { get; set; }

      [JsonProperty("deleted_items")]
      public System.Guid[] DeletedItems { get; set; }
    }
}
