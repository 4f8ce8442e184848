/*
 * A household option whose data members are all virtual, so a subclass can override them. ToString
 * returns household_name, or null when no name is set.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class Household : PropertyClass
    {
        public Household()
        {
        }

        public virtual string household_id { get; set; }

        public virtual int priority { get; set; }

        public virtual string external_identifier { get; set; }

        public virtual string household_name { get; set; }

        public override string ToString()
        {
            return household_name;
        }
    }
}
