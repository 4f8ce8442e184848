/*
 * Model of a special tile with its name, thumbnail, tooltip and auto-launch flags, creator and
 * modifier ids, and sync and patch times. GetFieldType overrides the SDKModel lookup to report the
 * field type of known properties. The static GetSortField maps a requested field name to the name
 * used for sorting.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class SpecialTileInfo : SDKModel
    {
        public SpecialTileInfo() { }

        public virtual Guid special_tile_id { get; set; }

        public virtual string name { get; set; }

        public virtual string thumbnail_url { get; set; }

        public virtual bool show_tooltip { get; set; }

        public virtual bool auto_launch { get; set; }

        public virtual Guid user_id_creator { get; set; }

        public virtual Guid? user_id_modifier { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Seven property names are mapped here, while sync_success_utc, patch_utc and any other
        /// name fall through to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "special_tile_id": return FieldType.GUID;
                case "name": return FieldType.STRING;
                case "thumbnail_url": return FieldType.STRING;
                case "show_tooltip": return FieldType.BOOL;
                case "auto_launch": return FieldType.BOOL;
                case "user_id_creator": return FieldType.GUID;
                case "user_id_modifier": return FieldType.GUID;
            }
            return base.GetFieldType(name);
        }

        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "special_tile_id":
                case "name.sort":
                case "thumbnail_url":
                case "show_tooltip":
                case "auto_launch":
                case "user_id_creator":
                case "user_id_modifier":
                	return name;
                // A bare name is redirected to its sort variant, so "name" becomes "name.sort".
                case "name":
                	return $"{name}.sort";
            }
            // For unknown names, null or a name without a dot gives an empty string, so
            // "patch_utc" gives "", while a dotted name such as "a.b" is returned unchanged.
            if (name == null || name.IndexOf('.') < 0) {
				return "";
			}
            return name;
        }
    }
}
