/*
 * Links a state to a region within a region classification, all by GUID, and maps its column names
 * to field types and sort names for the SDKModel base.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of RegionStateMapInfo in RegionStateMaps table.
    /// This is for passing a RegionStateMapInfo from one endpoint to another.
    /// </summary>
    public class RegionStateMapInfo : SDKModel
    {
        // Default constructor
        public RegionStateMapInfo()
        {
        }

        public virtual Guid region_state_map_id { get; set; } // region_state_map_id (Primary key)

        public virtual Guid region_classification_id { get; set; } // region_classification_id

        public virtual Guid region_id { get; set; } // region_id

        public virtual Guid state_id { get; set; } // state_id

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// All four mapped columns are GUIDs; other names are typed by base.GetFieldType.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "region_state_map_id":
                    return FieldType.GUID;
                case "region_classification_id":
                    return FieldType.GUID;
                case "region_id":
                    return FieldType.GUID;
                case "state_id":
                    return FieldType.GUID;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// No column here takes a suffix, so the four ids sort as given, other dotted names pass
        /// through, and anything else, null included, returns an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "region_state_map_id":
                case "region_classification_id":
                case "region_id":
                case "state_id":
                    return name;
            }
            if (name != null && name.IndexOf('.') >= 0) return name;
            return "";
        }
    }
}
