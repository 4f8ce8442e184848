/*
 * Describes a region within a region classification, with a priority and a name, and maps its
 * column names to field types and sort names for the SDKModel base.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of RegionInfo in Regions table.
    /// This is for passing a RegionInfo from one endpoint to another.
    /// </summary>
    public class RegionInfo : SDKModel
    {
        // Default constructor
        public RegionInfo()
        {
        }

        public virtual Guid region_id { get; set; } // region_id (Primary key)

        public virtual Guid region_classification_id { get; set; } // region_classification_id

        public virtual int priority { get; set; } // priority

        public virtual string region_name { get; set; } // region_name (length: 50)

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// sync_success_utc and patch_utc have no case here and are typed by the base.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "region_id":
                    return FieldType.GUID;
                case "region_classification_id":
                    return FieldType.GUID;
                case "priority":
                    return FieldType.INT;
                case "region_name":
                    return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Only region_name gets a suffix, so "region_name" becomes "region_name.sort". Listed
        /// names and any other dotted name come back unchanged; anything else, including null,
        /// returns an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "region_id":
                case "region_classification_id":
                case "priority":
                case "region_name.sort":
                    return name;

                case "region_name":
                    return name + ".sort";
            }
            if (name != null && name.IndexOf('.') >= 0) return name;
            return "";
        }
    }
}
