/*
 * A country record with an ID, a name, a priority and a code. ToString returns country_name, so
 * the object displays as its name, or as null when no name is set.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class Country : PropertyClass
    {
        public Country()
        {
        }

        public string country_id { get; set; }
        public string country_name { get; set; }
        public int priority { get; set; }
        public string code { get; set; }

        public override string ToString()
        {
            return country_name;
        }
    }
}
