/*
 * Holds a user's address: owner and state ids, an address kind, two address lines, zip code, city,
 * phone, an optional lock time with its purpose, and country and state shorthand. GetFieldType
 * types the stored fields, and GetSortField returns every listed name unchanged. Both switches
 * also list shipping_normalized_utc, which only the UserAddress subclass declares.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UserAddressInfo : SDKModel
    {

        public virtual Guid user_address_id { get; set; }

        public virtual Guid user_id { get; set; }

        public virtual Guid state_id { get; set; }

        /// <summary>
        /// AddressKind here and AddressLockedPurpose below are enums that GetFieldType reports as
        /// INT.
        /// </summary>
        public virtual AddressKind address_kind { get; set; }

        public virtual String address1 { get; set; }

        public virtual String address2 { get; set; }

        public virtual String zip_code { get; set; }

        public virtual String city { get; set; }

        public virtual String phone { get; set; }

        public virtual DateTime? locked_utc { get; set; }

        public virtual AddressLockedPurpose locked_purpose { get; set; }

        /// <summary>
        /// These three fields are non-virtual and not typed by GetFieldType, yet GetSortField
        /// accepts them as sort names.
        /// </summary>
        public Guid? country_id { get; set; }
        public String country_code { get; set; }
        public String state_short { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "user_address_id": return FieldType.GUID;
                case "user_id": return FieldType.GUID;
                case "state_id": return FieldType.GUID;

                case "address_kind": return FieldType.INT;
                case "address1": return FieldType.STRING;
                case "address2": return FieldType.STRING;
                case "zip_code": return FieldType.STRING;
                case "city": return FieldType.STRING;
                case "phone": return FieldType.STRING;
                case "locked_utc": return FieldType.DATETIME;
                case "locked_purpose": return FieldType.INT;
                // Declared on UserAddress rather than here. The switch matches the name as a
                // string, so the case resolves for any instance.
                case "shipping_normalized_utc": return FieldType.DATETIME;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                case "user_address_id":
                case "user_id":
                case "state_id":
                case "address1":
                case "address2":
                case "zip_code":
                case "address_kind":
                case "country_code":
                case "city":
                case "phone":
                case "locked_utc":
                case "country_id":
                case "locked_purpose":
                case "shipping_normalized_utc":
                case "state_short":
                    return name;

                default:

                    // No suffix is added to any field. An unlisted undotted name such as
                    // "patch_utc" becomes "", and a dotted one passes through.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
