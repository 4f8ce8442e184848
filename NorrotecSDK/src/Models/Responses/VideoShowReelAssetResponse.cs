/*
 * Describes a show reel by its title and a list of asset details, mapped to the JSON keys title
 * and assets.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Includes information pertaining to Video Show Reels.
    /// </summary>
    public partial class VideoShowReelAssetResponse
    {
      
      /// <summary>
      /// The asset list starts empty, so a response without assets still gives a non-null list.
      /// </summary>
      public VideoShowReelAssetResponse()
      {
        this.assets  = new System.Collections.Generic.List<VideoShowReelAssetDetail>();
      }

      [JsonProperty("title")]
      [Description("The title or name of a specific Show Reel.")]
      public string title { get; set; }

      [JsonProperty("assets")]
      [Description("The details of individual assets, including names and URLs where they can be further accessed.")]
      public System.Collections.Generic.List<VideoShowReelAssetDetail> assets { get; set; }
    }
}
