/*
 * Concrete tenant setting model with no members beyond those of TenantSettingInfo.
 */
namespace Norrotec.SDK.Models
{
    public class TenantSetting : TenantSettingInfo
    {
        public TenantSetting()
        {
        }
    }
} //  end of namespace
