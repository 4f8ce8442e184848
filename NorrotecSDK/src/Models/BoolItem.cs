/*
 * A string key paired with a boolean value.
 */
namespace Norrotec.SDK.Models
{
    public class BoolItem
    {
        public BoolItem() { }

        public virtual string key { get; set; }

        public virtual bool value_bool { get; set; }
    }
}
