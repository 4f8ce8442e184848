/*
 * Plain data holder for one filter: a field, its values, an optional other field, an operation, a
 * group and an or flag, each field and value carrying a paired _ui string.
 */
namespace Norrotec.SDK.Models
{
    public class QueryFilter
    {
        public virtual string display_name { get; set; }

        public virtual string reference_code { get; set; }

        public virtual string field { get; set; }
        public virtual string field_ui { get; set; }

        public virtual string[] value { get; set; }
        public virtual string value_ui { get; set; }

        public virtual string field_other { get; set; }
        public virtual string field_other_ui { get; set; }

        public virtual FilterOperation operation { get; set; }

        public virtual string group { get; set; }
        
        public virtual bool or { get; set; }
    }
}
