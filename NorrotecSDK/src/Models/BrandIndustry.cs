/*
 * Concrete type that inherits BrandIndustryInfo's fields and lookups, adding nothing.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandIndustry : BrandIndustryInfo
    {
        public BrandIndustry()
        {
        }
    }
}
