/*
 * Concrete quota type; inherits all fields and lookups from BrandQuotaInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandQuota : BrandQuotaInfo
    {
        public BrandQuota()
        {
        }
    }
}
