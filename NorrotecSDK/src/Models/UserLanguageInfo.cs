/*
 * Links a user to a language through three Guid ids, plus sync timestamps. GetFieldType types the
 * three ids as GUID and defers other names to SDKModel, and GetSortField returns those ids
 * unchanged.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UserLanguageInfo : SDKModel
    {

        public virtual Guid user_language_id { get; set; }

        public virtual Guid user_id { get; set; }

        public virtual Guid language_id { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "user_language_id": return FieldType.GUID;
                case "user_id": return FieldType.GUID;
                case "language_id": return FieldType.GUID;

            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                case "user_language_id":
                case "user_id":
                case "language_id":
                    return name;

                default:

                    // Any other name without a dot, null included, becomes "", so "patch_utc"
                    // gives "".
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
