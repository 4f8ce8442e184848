/*
 * A country paired with a code. ToString joins the two, so Country "A" with Code "1" gives "A: 1".
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class CountryCode : PropertyClass
    {
        public string ID { get; set; }
        public string Country { get; set; }
        public string Code { get; set; }

        public override string ToString()
        {
            return $"{Country}: {Code}";
        }
    }
}
