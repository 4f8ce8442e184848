/*
 * Describes a report by name, description, stored procedure name and parameter names, with an
 * export flag and a parameter_values array carried alongside. GetFieldType and GetSortField map
 * its column names to field types and sort names for the SDKModel base.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of ReportInfo in Reports table.
    /// This is for passing a ReportInfo from one endpoint to another.
    /// </summary>
    public class ReportInfo : SDKModel
    {
        // Default constructor
        public ReportInfo()
        {
        }

        public virtual Guid report_id { get; set; } // report_id (Primary key)

        public virtual string name { get; set; } // name (length: 300)

        public virtual string description { get; set; } // description (length: 300)

        public virtual string stored_procedure { get; set; } // stored_procedure (length: 200)

        public virtual string parameter_names { get; set; } // parameter_names (length: 800)

        public virtual bool is_export { get; set; } // is_export

        /// <summary>
        /// Has no GetFieldType case, so its type comes from the base, though GetSortField accepts
        /// it.
        /// </summary>
        public string[] parameter_values { get; set; }

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "report_id":
                    return FieldType.GUID;
                case "name":
                    return FieldType.STRING;
                case "description":
                    return FieldType.STRING;
                case "stored_procedure":
                    return FieldType.STRING;
                case "parameter_names":
                    return FieldType.STRING;
                case "is_export":
                    return FieldType.BOOL;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Only name is rewritten, to "name.keyword"; description, stored_procedure and the
        /// parameter fields sort under their own names. Other dotted names pass through; anything
        /// else, null included, returns an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "report_id":
                case "is_export":
                case "description":
                case "stored_procedure":
                case "parameter_values":
                case "parameter_names":
                    return name;
                case "name":
                    return name + ".keyword";
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
