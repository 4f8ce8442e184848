/*
 * Concrete value type; inherits all fields and lookups from BrandPropertyValueInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandPropertyValue : BrandPropertyValueInfo
    {
        public BrandPropertyValue()
        {
        }
    }
}
