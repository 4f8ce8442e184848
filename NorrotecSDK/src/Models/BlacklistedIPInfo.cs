/*
 * Stores one blacklist entry by address, source and is_allowed flag. GetFieldType types only those
 * fields plus the id and sends the rest to SDKModel. GetSortField also accepts the range and
 * version fields that only the BlacklistedIP subclass declares.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class BlacklistedIPInfo : SDKModel
    {
        public BlacklistedIPInfo() { }

        public virtual System.Guid blacklisted_ip_id { get; set; }

        public virtual string ip_address { get; set; }

        public virtual string source { get; set; }

        public virtual bool is_allowed { get; set; }

        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }

        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "blacklisted_ip_id":                return FieldType.GUID;
                case "ip_address":                  return FieldType.STRING;
                case "source":                   return FieldType.STRING;
                case "is_allowed": return FieldType.BOOL;
                
                default: return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Ensures a sortstring has an accepted value.
        /// </summary>
        /// <param name="name">The propose sorting string.</param>
        /// <returns>The input value for accepted sortstrings or an empty string.</returns>
        public static string GetSortField(string name)
        {
            // Null reaches default and returns ""; a listed name such as "source" comes back
            // unchanged.
            switch (name)
            {
                case "blacklisted_ip_id":
                case "ip_address":
                case "is_allowed":
                case "ipv6_use_b":
                case "source":
                case "is_ipv4":
                case "ip_address_range":
                case "ip_address_range_a":
                case "ip_address_range_b":
                    return name;
                default:
                    // Any dotted name is passed through as is; other unlisted names, such as
                    // "patch_utc", return "".
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
