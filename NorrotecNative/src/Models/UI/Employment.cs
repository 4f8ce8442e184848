/*
 * An employment option with an ID, a priority and an external identifier. ToString returns
 * employment_name, so the object displays as its name wherever ToString is used.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class Employment : PropertyClass
    {
        public Employment()
        {
        }

        public string employment_id { get; set; }

        public int priority { get; set; }

        public string external_identifier { get; set; }

        public string employment_name { get; set; }

        public override string ToString()
        {
            return employment_name;
        }
    }
}
