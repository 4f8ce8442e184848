/*
 * Describes a translation entry: a token and platform tied to a language id, with default and
 * localized text plus sync timestamps. GetFieldType types the six content fields and defers the
 * rest to SDKModel. GetSortField maps a requested sort name onto the sort field name.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class TranslationInfo : SDKModel
    {
        public TranslationInfo()
        {
        }

        public virtual Guid translation_id { get; set; }

        public virtual Guid language_id { get; set; }

        public virtual String token { get; set; }

        public virtual String platform { get; set; }

        public virtual String default_text { get; set; }

        public virtual String localized_text { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "translation_id": return FieldType.GUID;
                case "language_id": return FieldType.GUID;
                case "token": return FieldType.STRING;
                case "platform": return FieldType.STRING;
                case "default_text": return FieldType.STRING;
                case "localized_text": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                // platform sorts on a ".sort" subfield, so "platform" becomes "platform.sort"; the
                // already-suffixed form is accepted below as it is.
                case "platform":
                    return $"{name}.sort";
                // The text fields sort on a ".keyword" subfield, so "token" becomes
                // "token.keyword".
                case "token":
                case "default_text":
                case "localized_text":
                    return $"{name}.keyword";
                case "translation_id":
                case "language_id":
                case "platform.sort":
                    return name;

                default:

                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
