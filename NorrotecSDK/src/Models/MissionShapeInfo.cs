/*
 * Mission shape record for a mission and brand, with a typed field lookup and a sort-name
 * whitelist.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class MissionShapeInfo : SDKModel
    {
        public MissionShapeInfo() : base()
        {
        }

        public virtual Guid mission_shape_id { get; set; }
        public virtual Guid mission_id { get; set; }
        public virtual Guid brand_id { get; set; }
        public virtual string field { get; set; }
        public virtual string name { get; set; }
        /// <summary>
        /// The parsed array form; percentages_json on MissionShape is the string form, and neither
        /// class converts between them.
        /// </summary>
        public MissionShapeEntry[] percentages { get; set; }
        public bool is_inherited { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Also types percentages_json, which only MissionShape declares, so MissionShape instances
        /// that inherit this override resolve it; unlisted names go to base.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch(name)
            {
                case "mission_shape_id": return FieldType.GUID;
                case "mission_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "field": return FieldType.STRING;
                case "name": return FieldType.STRING;
                case "percentages_json": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Maps "name" to "name.sort" and accepts "name.sort" unchanged, so both spellings sort on
        /// one field. Undotted unknown names and null give "".
        /// </summary>
        public static string GetSortField(string name)
        {
            switch(name)
            {
                case "mission_shape_id": return name;
                case "percentages_json": return name;
                case "mission_id": return name;
                case "brand_id": return name;
                case "field": return name;
                case "name": return name + ".sort";
                case "name.sort": return name;
                case "percentages": return name;
                case "is_inherited": return name;
                default: return (name == null || name.IndexOf('.') < 0) ? "" : name;
            }
        }
    }
}
