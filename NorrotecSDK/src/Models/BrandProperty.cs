/*
 * Concrete property type; inherits choices, fields and lookups from BrandPropertyInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProperty : BrandPropertyInfo
    {
        public BrandProperty()
        {
        }
    }
}
