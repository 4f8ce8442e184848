/*
 * Translation of one mission into one language, with counts of translated actions and items, the
 * translation JSON and language labels. GetFieldType types the stored columns. GetSortField
 * whitelists sort names and redirects the three language label fields to their .sort variants.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class MissionTranslationInfo : SDKModel
    {
        public MissionTranslationInfo() : base()
        {
        }

        public virtual Guid mission_translation_id { get; set; }
        public virtual Guid mission_id { get; set; }
        public virtual Guid language_id { get; set; }
        public virtual Guid brand_id { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public virtual DateTime submitted_utc { get; set; }
        public virtual int actions_translated_count { get; set; }
        public virtual int items_translated_count { get; set; }
        public virtual string translation_json { get; set; }
        /// <summary>
        /// The language labels have no GetFieldType case, so their type comes from
        /// base.GetFieldType; they are sorted through their .sort names.
        /// </summary>
        public string language_name { get; set; }
        public string language_code_short { get; set; }
        public string language_code_long { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch(name)
            {
                case "mission_translation_id": return FieldType.GUID;
                case "mission_id": return FieldType.GUID;
                case "language_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "submitted_utc": return FieldType.DATETIME;
                case "actions_translated_count": return FieldType.INT;
                case "items_translated_count": return FieldType.INT;
                case "translation_json": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Label names gain a ".sort" suffix, so "language_name" becomes "language_name.sort", and
        /// the suffixed names are also accepted unchanged, as the dotted default would also do.
        /// Other listed names return as they are, and undotted unknown names or null give "".
        /// </summary>
        public static string GetSortField(string name)
        {
            switch(name)
            {
                case "mission_translation_id": return name;
                case "mission_id": return name;
                case "language_name": return name + ".sort";
                case "language_code_short": return name + ".sort";
                case "language_code_long": return name + ".sort";
                case "language_id": return name;
                case "brand_id": return name;
                case "actions_translated_count": return name;
                case "items_translated_count": return name;
                case "translation_json": return name;
                case "submitted_utc": return name;
                case "language_name.sort": return name;
                case "language_code_short.sort": return name;
                case "language_code_long.sort": return name;
                default: return (name == null || name.IndexOf('.') < 0) ? "" : name;
            }
        }
    }
}
