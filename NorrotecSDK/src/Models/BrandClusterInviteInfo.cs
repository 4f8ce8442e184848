/*
 * Describes an invitation into a brand cluster, with the inviting, invited and claiming user ids,
 * a token, and claim and expiry times, on top of SDKModel. GetFieldType maps each stored column
 * name to its FieldType and defers other names to the base class, while the static GetSortField
 * maps names to sort fields. The two lookups do not cover the same set of names.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandClusterInviteInfo : SDKModel
    {
        public BrandClusterInviteInfo()
        {
        }

        public virtual System.Guid brand_cluster_invite_id { get; set; }

        public virtual System.Guid brand_cluster_id { get; set; }

        public virtual System.Guid? invitee_user_id { get; set; }

        public virtual System.Guid? claimed_by_user_id { get; set; }

        public virtual System.Guid invited_by_user_id { get; set; }

        /// <summary>
        /// New User Email
        /// </summary>
        [Obsolete("New User Email")]
        public virtual String email { get; set; }

        /// <summary>
        /// Requested Email
        /// </summary>
        [Obsolete("Requested Email")]
        public virtual String user_email { get; set; }

        public virtual String token { get; set; }

        public virtual DateTime? claimed_utc { get; set; }

        public virtual DateTime? expiration_utc { get; set; }

        public virtual System.Boolean is_onboarded { get; set; }

        /// <summary>
        /// cluster_name and has_claimed have no case in GetFieldType, so their type comes from the
        /// base lookup, yet GetSortField accepts both.
        /// </summary>
        public String cluster_name { get; set; }
        public bool has_claimed { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// The obsolete email and user_email properties still resolve to STRING here.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_cluster_invite_id":
                    return FieldType.GUID;
                case "brand_cluster_id":
                    return FieldType.GUID;
                case "invitee_user_id":
                    return FieldType.GUID;
                case "claimed_by_user_id":
                    return FieldType.GUID;
                case "invited_by_user_id":
                    return FieldType.GUID;
                case "email":
                    return FieldType.STRING;
                case "user_email":
                    return FieldType.STRING;
                case "token":
                    return FieldType.STRING;
                case "claimed_utc":
                    return FieldType.DATETIME;
                case "expiration_utc":
                    return FieldType.DATETIME;
                case "is_onboarded":
                    return FieldType.BOOL;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Free-text fields, cluster_name among them, sort on a ".keyword" sub-field, whereas
        /// BrandClusterInfo sorts its cluster_name on ".sort"; the suffix depends on the class
        /// whose method is called. Example: "token" gives "token.keyword", "claimed_utc" comes back
        /// as is, and "sync_success_utc" or null gives an empty string, as does any other undotted
        /// name. A dotted name is returned untouched.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "email": return name + ".keyword";
                case "token": return name + ".keyword";
                case "user_email": return name + ".keyword";
                case "is_onboarded": return name;
                case "brand_cluster_invite_id": return name;
                case "brand_cluster_id": return name;
                case "invitee_user_id": return name;
                case "claimed_by_user_id": return name;
                case "invited_by_user_id": return name;
                case "cluster_name": return name + ".keyword";
                case "claimed_utc": return name;
                case "has_claimed": return name;
                case "expiration_utc": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
