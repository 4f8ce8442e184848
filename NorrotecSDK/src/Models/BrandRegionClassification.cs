/*
 * Concrete type; inherits all fields and lookups from BrandRegionClassificationInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandRegionClassification : BrandRegionClassificationInfo
    {
        public BrandRegionClassification()
        {
        }
    }
}
