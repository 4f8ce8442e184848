/*
 * A relationship option whose data members are all virtual, so a subclass can override them.
 * ToString returns relationship_name, or null when no name is set.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class Relationship : PropertyClass
    {
        public Relationship()
        {
        }

        public virtual string relationship_id { get; set; }

        public virtual int priority { get; set; }

        public virtual string external_identifier { get; set; }

        public virtual string relationship_name { get; set; }

        public override string ToString()
        {
            return relationship_name;
        }
    }
}
