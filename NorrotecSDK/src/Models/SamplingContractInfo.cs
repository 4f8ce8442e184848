/*
 * Describes a sampling contract with its brand, operator, add time, name, identifier and creator.
 * GetFieldType maps field names to value types, and GetSortField maps them to sort fields.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class SamplingContractInfo : SDKModel
    {
        public virtual Guid sampling_contract_id { get; set; }

        public virtual Guid brand_id { get; set; }

        public virtual Guid user_id_operator { get; set; }

        public virtual DateTime added_utc { get; set; }

        public virtual string contract_name { get; set; }

        public virtual string contract_identifier { get; set; }

        public UserSimple creator { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Both text fields are typed STRING here, while creator and the sync timestamps fall to
        /// the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sampling_contract_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "user_id_operator":
                    return FieldType.GUID;
                case "added_utc":
                    return FieldType.DATETIME;
                case "contract_name":
                    return FieldType.STRING;
                case "contract_identifier":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// contract_name and contract_identifier sort through their ".sort" variants. For example,
        /// "contract_name" gives "contract_name.sort", "creator" returns as given, and "patch_utc"
        /// and null both give "". A dotted unlisted name passes through.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "contract_name":
                case "contract_identifier":
                    return name + ".sort";
                case "sampling_contract_id":
                case "brand_id":
                case "user_id_operator":
                case "added_utc":
                case "contract_name.sort":
                case "contract_identifier.sort":
                case "creator":
                    return name;
                default:
                    if (name == null) return "";
                    int ix = name.IndexOf('.');
                    if (ix < 0) return "";
                    return name;
            }
        }
    }
}
