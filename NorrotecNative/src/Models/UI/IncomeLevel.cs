/*
 * An income level option whose data members are all virtual, so a subclass can override them.
 * ToString returns income_level_name, or null when no name is set.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class IncomeLevel : PropertyClass
    {
        public IncomeLevel()
        {
        }

        public virtual string income_level_id { get; set; }

        public virtual int priority { get; set; }

        public virtual string external_identifier { get; set; }

        public virtual string income_level_name { get; set; }

        public override string ToString()
        {
            return income_level_name;
        }
    }
}
