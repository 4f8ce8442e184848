using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents one key-value pair that is associated with a BrandCluster
    /// </summary>
    public class BrandClusterSetting : BrandClusterSettingInfo
    {
        /// <summary>
        /// Adds no members to BrandClusterSettingInfo.
        /// </summary>
        public BrandClusterSetting()
        {
        }
    }
}
