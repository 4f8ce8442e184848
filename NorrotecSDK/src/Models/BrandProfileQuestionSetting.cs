/*
 * Concrete setting type; inherits all fields and lookups from BrandProfileQuestionSettingInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProfileQuestionSetting : BrandProfileQuestionSettingInfo
    {
        public BrandProfileQuestionSetting()
        {
        }
    }
}
