/*
 * Describes a relationship record with a priority, an external identifier, a name and a token, and
 * maps its column names to field types and sort names for the SDKModel base.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of RelationshipInfo in Relationships table.
    /// This is for passing a RelationshipInfo from one endpoint to another.
    /// </summary>
    public class RelationshipInfo : SDKModel
    {
        // Default constructor
        public RelationshipInfo()
        {
        }

        public virtual Guid relationship_id { get; set; } // relationship_id (Primary key)

        public virtual int priority { get; set; } // priority

        public virtual string external_identifier { get; set; } // external_identifier (length: 50)

        public virtual string relationship_name { get; set; } // relationship_name (length: 50)

        public virtual string token { get; set; } // token (length: 262)

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// Text columns are typed STRING; sync_success_utc and patch_utc fall through to the base.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "relationship_id":
                    return FieldType.GUID;
                case "priority":
                    return FieldType.INT;
                case "external_identifier":
                    return FieldType.STRING;
                case "relationship_name":
                    return FieldType.STRING;
                case "token":
                    return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// relationship_name and token sort on a .sort suffix, so "token" becomes "token.sort",
        /// while external_identifier sorts as given. Suffixed and other dotted names pass through;
        /// unknown or null names return an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "relationship_id":
                case "priority":
                case "external_identifier":
                case "relationship_name.sort":
                case "token.sort":
                    return name;
                case "relationship_name":
                case "token":
                    return name + ".sort";
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
