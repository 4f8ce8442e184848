/*
 * A named status record with a priority and an external identifier. GetFieldType types its four
 * stored fields and sends other names to SDKModel. GetSortField maps the name field to its ".sort"
 * form and returns "" for names it does not accept.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class BlogStatusInfo : SDKModel
    {
        public BlogStatusInfo() { }

        public virtual System.Guid blog_status_id { get; set; }

        public virtual int priority { get; set; }

        public virtual string external_identifier { get; set; }

        public virtual string blog_status_name { get; set; }

        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }

        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "blog_status_id":                return FieldType.GUID;
                case "priority":                  return FieldType.INT;
                case "external_identifier":                   return FieldType.STRING;
                case "blog_status_name": return FieldType.STRING;
                
                default: return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Ensures a sortstring has an accepted value.
        /// </summary>
        /// <param name="name">The propose sorting string.</param>
        /// <returns>The input value for accepted sortstrings or an empty string.</returns>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "blog_status_name":
                    // "blog_status_name" becomes "blog_status_name.sort"; passing the suffixed
                    // form returns it unchanged.
                    return name + ".sort";
                case "blog_status_id":
                case "priority":
                case "external_identifier":
                case "blog_status_name.sort":
                    return name;
            }
            // The switch has no default, so unmatched names arrive here. Null and undotted names
            // give "", and dotted names pass through.
            if (name != null && name.IndexOf('.') >= 0) return name;
            return "";
        }
    }
}
