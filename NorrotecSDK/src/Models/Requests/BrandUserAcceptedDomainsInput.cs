#pragma warning disable 1591

namespace Norrotec.SDK.Models.Requests
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Accepted domain input.
    /// </summary>
    public partial class BrandUserAcceptedDomainsInput
    {
      /// <summary>
      /// The accepted domains.
      /// </summary>
      [JsonProperty("brand_user_accepted_domains")]
      public string[] brand_user_accepted_domains { get; set; }

      /// <summary>
      /// The brand associated with this domain. This value will be determine from the authenticated Brand User.
      /// </summary>
      [JsonProperty("brand_id")]
      public Guid brand_id { get; set; }
    }
}
