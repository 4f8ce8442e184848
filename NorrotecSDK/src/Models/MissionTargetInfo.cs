/*
 * Mission target record giving a kind, a priority, grouping and query filters for a mission, plus
 * a typed field lookup and a sort whitelist. The filter combination flag is stored in the obsolete
 * is_or property and exposed again through query_filters_is_or, so the two names always read and
 * write one value.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class MissionTargetInfo : SDKModel
    {
        public MissionTargetInfo() : base()
        {
        }

        public virtual Guid mission_target_id { get; set; }
        public virtual Guid mission_id { get; set; }
        public virtual Guid brand_id { get; set; }
        public virtual MissionTargetKind mission_target_kind { get; set; }
        public virtual int priority { get; set; }
        public virtual bool? is_internal { get; set; }
        /// <summary>
        /// Obsolete as a warning only; it still backs query_filters_is_or, and this name is still
        /// typed and sortable.
        /// </summary>
        [Obsolete("use query_filters_is_or", false)]
        public virtual bool is_or { get; set; }
        public virtual bool group_is_or { get; set; }
        public virtual Guid? group_id { get; set; }
        public virtual string group_name  { get; set; }
        public virtual string internal_reason { get; set; }
        public QueryFilterEntry[] query_filters { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Covers query_filters_json from MissionTarget but not query_filters_is_or, so that alias
        /// falls through to base.GetFieldType while is_or reports BOOL.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch(name)
            {
                case "mission_target_id": return FieldType.GUID;
                case "mission_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "mission_target_kind": return FieldType.INT;
                case "priority": return FieldType.INT;
                case "is_internal": return FieldType.BOOL;
                case "is_or": return FieldType.BOOL;
                case "group_is_or": return FieldType.BOOL;
                case "group_id": return FieldType.GUID;
                case "group_name": return FieldType.STRING;
                case "internal_reason": return FieldType.STRING;
                case "query_filters_json": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Listed names return unchanged. Null, or an undotted unknown name such as
        /// "query_filters_is_or", gives "", and a dotted name passes through.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch(name)
            {
                case "mission_target_id": return name;
                case "mission_id": return name;
                case "group_name": return name;
                case "brand_id": return name;
                case "priority": return name;
                case "group_id": return name;
                case "mission_target_kind": return name;
                case "is_internal": return name;
                case "group_is_or": return name;
                case "is_or": return name;
                case "internal_reason": return name;
                case "query_filters_json": return name;
                case "query_filters": return name;
                default: return (name == null || name.IndexOf('.') < 0) ? "" : name;
            }
        }

        /// <summary>
        /// Alias with no storage of its own: setting it to true makes is_or true, and reading it
        /// returns whatever is_or holds.
        /// </summary>
        public virtual bool query_filters_is_or
        {
            get { return is_or; }
            set { is_or = value; }
        }
    }
}
