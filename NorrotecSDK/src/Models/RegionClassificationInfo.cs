/*
 * Describes a region classification with a name and an access level enum, and maps its column
 * names to field types and sort names for the SDKModel base.
 */
using System;

namespace Norrotec.SDK.Models
{
    ///<summary>
    /// Representation of RegionClassificationInfo in RegionClassifications table.
    /// This is for passing a RegionClassificationInfo from one endpoint to another.
    /// </summary>
    public class RegionClassificationInfo : SDKModel
    {
        // Default constructor
        public RegionClassificationInfo()
        {
        }

        public virtual Guid region_classification_id { get; set; } // region_classification_id (Primary key)

        public virtual string region_classification_name { get; set; } // region_classification_name (length: 50)

        public virtual RegionClassificationAccessLevel region_classification_access_level { get; set; } // region_classification_access_level

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// The access level enum is typed INT; other names, sync_success_utc and patch_utc among
        /// them, go to the base.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "region_classification_id":
                    return FieldType.GUID;
                case "region_classification_name":
                    return FieldType.STRING;
                case "region_classification_access_level":
                    return FieldType.INT;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Unmatched names leave the switch and reach the dot check after it. Example:
        /// "region_classification_name" gives "region_classification_name.sort", "a.b" gives "a.b",
        /// and an unknown or null name gives an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "region_classification_id":
                case "region_classification_name.sort":
                case "region_classification_access_level":
                    return name;

                case "region_classification_name":
                    return name + ".sort";
            }
            if (name != null && name.IndexOf('.') >= 0) return name;
            return "";
        }
    }
}
