#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;
    using Norrotec.SDK.Models.Requests;

    /// <summary>
    /// Includes information concerning <see cref="BrandCluster"/>s and <see cref="TargetProfile">TargetProfiles</see>.
    /// </summary>
    public partial class TargetingAggregateData
    {
      /// <summary>
      /// A list of <see cref="BrandCluster"/>s for the <see cref="Segment"/> audiences for each region.
      /// <remarks>When retrieving the target audience of a <see cref="Mission"/> each <see cref="BrandCluster"/>.Id will be empty, and <see cref="BrandCluster.AudienceId"/> will contain the actual identifier.</remarks>
      /// </summary>
      [JsonProperty("segments")]
      [Description("A list of BrandClusters for the Segment audiences for each region.")]
      public System.Collections.Generic.List<BrandClusterGroup> segments { get; set; }

      /// <summary>
      /// A list of <see cref="BrandCluster"/>s for the <see cref="Panel"/> audiences for each region.
      /// <remarks>When retrieving the target audience of a <see cref="Mission"/> each <see cref="BrandCluster"/>.Id will be empty, and <see cref="BrandCluster.AudienceId"/> will contain the actual identifier.</remarks>
      /// </summary>
      [JsonProperty("panels")]
      [Description("A list of BrandClusters for the Panel audiences for each region.")]
      public System.Collections.Generic.List<BrandClusterGroup> panels { get; set; }

      /// <summary>
      /// A list of <see cref="TargetProfile">TargetProfiles</see> for the <see cref="Custom"/> audiences.
      /// <remarks>When retrieving the target audience of a <see cref="Mission"/> each <see cref="TargetProfile"/>.<see cref="TargetProfile.Id"/> will be empty, and <see cref="TargetProfile.AudienceId"/> will contain the actual identifier.</remarks>
      /// </summary>
      [JsonProperty("audience")]
      [Description("A list of TargetProfiles for the Custom audiences.")]
      public System.Collections.Generic.List<TargetProfile> audience { get; set; }
    }
}
