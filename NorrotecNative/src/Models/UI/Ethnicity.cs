/*
 * An ethnicity option with an ID, a priority and an external identifier. ToString returns
 * ethnicity_name, so the object displays as its name wherever ToString is used.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class Ethnicity : PropertyClass
    {

        public Ethnicity()
        {
        }
        public string ethnicity_id { get; set; }

        public int priority { get; set; }

        public string external_identifier { get; set; }

        public string ethnicity_name { get; set; }

        public override string ToString()
        {
            return ethnicity_name;
        }
    }
}
