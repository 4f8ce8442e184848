using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents a set of credits availble to a brand.
    /// </summary>
    public class BrandCreditsInfo
    {
        public CreditInfo credits { get; set; }
        /// <summary>
        /// Credit allocations keyed by action kind; null until it is set or deserialized.
        /// </summary>
        public Dictionary<ActionKind, CreditInfo> allocations { get; set; }
        public CreditInfo currency { get; set; }

        public BrandCreditsInfo()
        {
        }
    }
}
