/*
 * Concrete invite type; all fields and lookups come from BrandInviteInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandInvite : BrandInviteInfo
    {
        public BrandInvite()
        {
        }
    }
}
