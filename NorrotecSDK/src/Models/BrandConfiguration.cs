using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents the set of visible features available under a brand
    /// </summary>
    public class BrandConfiguration
    {
        /// <summary>
        /// When true, device info is among the visible features of the brand.
        /// </summary>
        public bool device_info { get; set; }

        public BrandConfiguration()
        {
        }
    }
}
