#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Translation data for the user upload.
    /// </summary>
    public partial class UserMatchData
    {
      /// <summary>
      /// Items begin as an empty list, so a response without items still gives an enumerable
      /// collection rather than null.
      /// </summary>
      public UserMatchData()
      {
        this.items  = new System.Collections.Generic.List<UserMatchItem>();
      }

      /// <summary>
      /// A list of <see cref="UserMatchItem"/> instances.
      /// </summary>
      [JsonProperty("items")]
      [Description("A list of UserMatchItems.")]
      public System.Collections.Generic.List<UserMatchItem> items { get; set; }
    }
}
