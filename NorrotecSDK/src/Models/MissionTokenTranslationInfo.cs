/*
 * Translated token set for one mission, template configuration and language, with a typed field
 * lookup and a sort-name whitelist. The translations are held both as a JSON string and as a
 * parsed array, and only the array is handled by Newtonsoft serialization.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class MissionTokenTranslationInfo : SDKModel
    {
        public MissionTokenTranslationInfo() : base()
        {
        }

        public virtual Guid mission_token_translation_id { get; set; }
        public virtual Guid brand_id { get; set; }
        public virtual Guid mission_id { get; set; }
        public virtual Guid template_configuration_id { get; set; }
        public virtual Guid language_id { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public virtual DateTime submitted_utc { get; set; }
        /// <summary>
        /// JsonIgnore makes Newtonsoft skip this string when serializing and deserializing, so JSON
        /// carries only the array below, yet GetFieldType and GetSortField still recognise this
        /// name.
        /// </summary>
        [JsonIgnore]
        public virtual string mission_token_translation_json { get; set; }
        public TemplateTokenTranslation[] mission_token_translation { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch(name)
            {
                case "mission_token_translation_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "mission_id": return FieldType.GUID;
                case "template_configuration_id": return FieldType.GUID;
                case "language_id": return FieldType.GUID;
                case "submitted_utc": return FieldType.DATETIME;
                case "mission_token_translation_json": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Each listed name returns unchanged, including the array name mission_token_translation;
        /// other undotted names and null give "".
        /// </summary>
        public static string GetSortField(string name)
        {
            switch(name)
            {
                case "mission_token_translation_id": return name;
                case "brand_id": return name;
                case "mission_id": return name;
                case "template_configuration_id": return name;
                case "mission_token_translation": return name;
                case "language_id": return name;
                case "submitted_utc": return name;
                case "mission_token_translation_json": return name;
                default: return (name == null || name.IndexOf('.') < 0) ? "" : name;
            }
        }
    }
}
