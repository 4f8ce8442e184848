/*
 * Concrete slot type; inherits all fields and lookups from BrandSettingSlotInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandSettingSlot : BrandSettingSlotInfo
    {
        public BrandSettingSlot()
        {
        }
    }
}
