/*
 * Holds a brand invitation: the brand, a role, a multi-factor policy, invite, claim and expiry
 * times, an email_target, a code and two free string slots. GetFieldType gives each stored
 * column's FieldType, reporting the two enum members as INT, and falls back to SDKModel for other
 * names. GetSortField maps names to sort fields.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandInviteInfo : SDKModel
    {
        public BrandInviteInfo()
        {
        }

        public virtual System.Guid brand_invite_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual System.Guid? user_id_claimed { get; set; }

        public virtual BrandRole role { get; set; }

        public virtual MultiFactorPolicy multi_factor_policy { get; set; }

        /// <summary>
        /// invited_utc is a non-nullable DateTime, unlike the other timestamps, so an unset value
        /// is DateTime.MinValue rather than null.
        /// </summary>
        public virtual DateTime invited_utc { get; set; }

        public virtual DateTime? expiration_utc { get; set; }

        public virtual DateTime? claimed_utc { get; set; }

        public virtual System.String email_target { get; set; }

        public virtual System.String code { get; set; }

        public virtual System.String misc_1 { get; set; }

        public virtual System.String misc_2 { get; set; }

        /// <summary>
        /// sync_success_utc and patch_utc are absent from both lookups, so they get the base field
        /// type and GetSortField gives an empty string for them.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_invite_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "user_id_claimed":
                    return FieldType.GUID;
                case "role":
                    return FieldType.INT;
                case "multi_factor_policy":
                    return FieldType.INT;
                case "invited_utc":
                    return FieldType.DATETIME;
                case "expiration_utc":
                    return FieldType.DATETIME;
                case "claimed_utc":
                    return FieldType.DATETIME;
                case "email_target":
                    return FieldType.STRING;
                case "code":
                    return FieldType.STRING;
                case "misc_1":
                    return FieldType.STRING;
                case "misc_2":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// email_target and code sort on their ".keyword" sub-field; every other listed column,
        /// including the enum and date fields, is returned as given. Names with no case and no dot,
        /// such as "sync_success_utc", and null yield an empty string, while "email_target.keyword"
        /// passes through the dotted default unchanged.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "email_target": return name + ".keyword";
                case "code": return name + ".keyword";
                case "role": return name;
                case "brand_invite_id": return name;
                case "user_id_claimed": return name;
                case "brand_id": return name;
                case "multi_factor_policy": return name;
                case "invited_utc": return name;
                case "claimed_utc": return name;
                case "expiration_utc": return name;
                case "misc_1": return name;
                case "misc_2": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
