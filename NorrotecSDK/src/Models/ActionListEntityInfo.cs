/*
 * Represents an action list entity with typed properties and two name lookups. GetFieldType maps a
 * property name to its FieldType and hands any name it does not list to the base class.
 * GetSortField is static and turns a property name into the field to sort on, adding .sort to the
 * text fields and returning an empty string for unknown names without a dot.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class ActionListEntityInfo : ActionListEntityBase
    {
    
        public ActionListEntityInfo()
        {
        }

        public virtual Guid source_entity_id { get; set; }
        public virtual Guid source_entity_brand_id { get; set; }
        public virtual string label { get; set; }
        public virtual ActionListEntityKind kind { get; set; }
        public virtual ActionListEntitySourceKind source_kind { get; set; }
        public virtual ActionListEntityStatus status { get; set; }
        public virtual int total_responses { get; set; }
        public virtual int response_limit { get; set; }
        public virtual DateTime created_utc { get; set; }
        public virtual Guid user_id { get; set; }
        public virtual Guid? cint_country_id { get; set; }
        public virtual Guid? template_id { get; set; }
        public virtual Guid? first_action_id { get; set; }
        public string user_name_creator { get; set; }
        public Guid[] brand_tag_ids { get; set; }
        public LookupPair[] brand_tags { get; set; }
        public Guid[] brand_folders_ids { get; set; }
        public Guid[] research_type_ids { get; set; }
        public ActionListChildEntity[] children { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Enum properties such as kind, source_kind and status report INT, and nullable ids report
        /// GUID just like the non-null ones. Names not listed here, among them user_name_creator,
        /// brand_tag_ids, children, sync_success_utc and patch_utc, fall through to
        /// base.GetFieldType.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch(name)
            {
                case "source_entity_id": return FieldType.GUID;
                case "source_entity_brand_id": return FieldType.GUID;
                case "label": return FieldType.STRING;
                case "kind": return FieldType.INT;
                case "source_kind": return FieldType.INT;
                case "status": return FieldType.INT;
                case "total_responses": return FieldType.INT;
                case "response_limit": return FieldType.INT;
                case "created_utc": return FieldType.DATETIME;
                case "user_id": return FieldType.GUID;
                case "cint_country_id": return FieldType.GUID;
                case "template_id": return FieldType.GUID;
                case "first_action_id": return FieldType.GUID;
                default: return base.GetFieldType(name);
            }
        }

        public static string GetSortField(string name)
        {
            switch(name)
            {
                // Text fields map to their .sort form, so label gives label.sort.
                case "label":
                case "user_name_creator":
                    return name + ".sort";
                case "source_entity_id":
                case "source_entity_brand_id":
                // Names already in .sort form and the other listed properties come back unchanged,
                // so calling the method again on its own result gives the same value.
                case "label.sort":
                case "kind":
                case "source_kind":
                case "status":
                case "total_responses":
                case "response_limit":
                case "created_utc":
                case "user_id":
                case "cint_country_id":
                case "template_id":
                case "first_action_id":
                case "user_name_creator.sort":
                case "brand_tag_ids":
                case "brand_tags":
                case "brand_folders_ids":
                case "research_type_ids":
                case "children":
                    return name;
                default:
                    // Null and any unlisted name without a dot give an empty string, so
                    // sync_success_utc yields ""; an unlisted dotted name such as brand.name
                    // passes through unchanged.
                    return name == null || name.IndexOf('.') < 0 ? "" : name;
            }
        }
    }
}
