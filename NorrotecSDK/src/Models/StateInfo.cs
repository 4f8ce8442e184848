/*
 * Describes a state record by GUID id, parent country GUID, short and long names, a token and a
 * code, plus two nullable UTC timestamps. It answers two name-based lookups used when building
 * queries: GetFieldType reports a field's type, and GetSortField turns a field name into the name
 * to sort on.
 */
using System;

namespace Norrotec.SDK.Models {
    public class StateInfo : SDKModel {
        /* fields */
        public virtual System.Guid state_id { get; set; }
        public virtual System.Guid country_id { get; set; }
        public virtual string state_short { get; set; }
        public virtual string state_long { get; set; }
        public virtual string token { get; set; }
        public string code { get; set; }
        public virtual System.DateTime? sync_success_utc { get; set; }
        public virtual System.DateTime? patch_utc { get; set; }

        /* field types */
        public override FieldType GetFieldType( String name ){
            switch (name) {
                case nameof(state_id): return FieldType.GUID;
                case nameof(country_id): return FieldType.GUID;
                case nameof(state_short): return FieldType.STRING;
                case nameof(state_long): return FieldType.STRING;
                case nameof(token): return FieldType.STRING;
                // Fields not listed here, such as code, sync_success_utc and patch_utc, take their
                // type from SDKModel's lookup.
                default: return base.GetFieldType( name );
            }
        }

        /* field sorts */
        public static String GetSortField( String name ){
            // A null name falls to the default branch, and because it has no dot it yields an
            // empty string.
            switch (name) {
                case nameof(state_short):
                case nameof(state_long):
                case nameof(token):
                    // Text fields sort on a ".sort" companion, so "state_long" becomes
                    // "state_long.sort".
                    return name + ".sort";
                case nameof(state_id):
                case nameof(country_id):
                case nameof(state_short) + ".sort":
                case nameof(state_long) + ".sort":
                case nameof(token) + ".sort":
                case nameof(code):
                    return name;
                default:
                    // Any dotted name passes through unchanged; other unknown names, including
                    // sync_success_utc and patch_utc, yield "" to mean not sortable.
                    if( name != null && name.IndexOf( '.' ) >= 0 ) return name;
                    return "";
            }
        }
    }
}
