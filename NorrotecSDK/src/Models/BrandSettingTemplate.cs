/*
 * Concrete template type; inherits all fields and lookups from BrandSettingTemplateInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandSettingTemplate : BrandSettingTemplateInfo
    {
        public BrandSettingTemplate()
        {
        }
    }
}
