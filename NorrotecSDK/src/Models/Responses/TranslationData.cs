#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;

    /// <summary>
    /// Translation data for the excel file upload.
    /// </summary>
    public partial class TranslationData
    {
      /// <summary>
      /// Items begin as an empty list, so a response without items still gives an enumerable
      /// collection rather than null.
      /// </summary>
      public TranslationData()
      {
        this.items  = new System.Collections.Generic.List<TranslationItem>();
      }

      /// <summary>
      /// A list of validated translation outcomes to be displayed to the customer, and any messages that may explain those outcomes.
      /// </summary>
      [JsonProperty("items")]
      public System.Collections.Generic.List<TranslationItem> items { get; set; }
    }
}
