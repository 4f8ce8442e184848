/*
 * A parenting option with an ID, a priority and an external identifier. ToString returns
 * parenting_name, so the object displays as its name wherever ToString is used.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class Parenting : PropertyClass
    {
        public Parenting()
        {
        }

        public string parenting_id { get; set; }

        public int priority { get; set; }

        public string external_identifier { get; set; }

        public string parenting_name { get; set; }

        public override string ToString()
        {
            return parenting_name;
        }
    }
}
