using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Represents a brand setting.
	/// </summary>
    public class BrandSetting : BrandSettingInfo
    {
        /// <summary>
        /// Adds no members to BrandSettingInfo.
        /// </summary>
        public BrandSetting()
        {
        }
    }
}
