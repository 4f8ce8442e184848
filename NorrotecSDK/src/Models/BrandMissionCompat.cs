/*
 * Concrete type; inherits all fields and lookups from BrandMissionCompatInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandMissionCompat : BrandMissionCompatInfo
    {
        public BrandMissionCompat()
        {
        }
    }
}
