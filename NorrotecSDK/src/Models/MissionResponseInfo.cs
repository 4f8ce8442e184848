/*
 * Holds one mission response record as a set of typed properties, and tells callers how to treat
 * those properties by name. GetFieldType overrides the base lookup so that a property name string
 * maps to a FieldType, and it passes any name it does not list on to MissionResponseBase.
 * GetSortField is a static whitelist that turns a requested sort name into the field name to sort
 * on. It returns an empty string when the name is not allowed.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class MissionResponseInfo : MissionResponseBase
    {
        public MissionResponseInfo() : base()
        {
        }

        public virtual Guid mission_response_id { get; set; }
        public virtual Guid mission_id { get; set; }
        public virtual Guid user_id { get; set; }
        public virtual Guid user_track_id { get; set; }
        /// <summary>
        /// Nullable, unlike user_id, so a response can have no recruiter value; GetFieldType still
        /// reports it as GUID.
        /// </summary>
        public virtual Guid? user_id_recruiter { get; set; }
        public virtual Guid user_profile_id { get; set; }
        public virtual Guid? user_address_id { get; set; }
        public virtual Guid brand_id { get; set; }
        /// <summary>
        /// The nullable skipped, started and completed timestamps are separate properties from the
        /// has_started, has_completed and has_skipped flags further down, and nothing in this class
        /// keeps the two in step.
        /// </summary>
        public virtual DateTime? skipped_utc { get; set; }
        public virtual DateTime? started_utc { get; set; }
        public virtual DateTime? completed_utc { get; set; }
        public virtual DateTime? recruitment_utc { get; set; }
        public virtual DateTime? recruitment_sync_utc { get; set; }
        public virtual DateTime? cookies_accepted_utc { get; set; }
        public virtual DateTime? sensitive_accepted_utc { get; set; }
        public virtual PointApprovalStatus approval_status { get; set; }
        public virtual RecruitmentStatus recruitment_status { get; set; }
        public virtual string recruitment_notes { get; set; }
        public virtual int item_points { get; set; }
        public virtual string item_points_purpose { get; set; }
        /// <summary>
        /// Obsolete with error set to false, so any use only raises a compiler warning; the name is
        /// still typed as INT and still accepted by GetSortField.
        /// </summary>
        [Obsolete("Not used, only item_points", false)]
        public virtual int total_points { get; set; }
        public virtual int consumed_points { get; set; }
        public virtual int calc_available_points { get; set; }
        public virtual bool is_trimmed { get; set; }
        /// <summary>
        /// Raw JSON string forms that sit alongside the string[] target_flags and trim_flags and
        /// the Guid[] brand_profile_answers below; this class does not convert between the two
        /// forms.
        /// </summary>
        public virtual string target_flag_json { get; set; }
        public virtual string trim_flag_json { get; set; }
        public virtual string brand_profile_answers_json { get; set; }
        public virtual Guid? monadic_variant_id { get; set; }
        /// <summary>
        /// These flags and the object and array properties after them have no GetFieldType case, so
        /// their type comes from base.GetFieldType, although GetSortField still accepts most of
        /// them.
        /// </summary>
        public bool has_started { get; set; }
        public bool has_completed { get; set; }
        public bool has_skipped { get; set; }
        public SpamSummary spam_summary { get; set; }
        public UserSimple user_info { get; set; }
        public UserProfile user_profile { get; set; }

        /// <summary>
        /// Marked obsolete only as a warning, so it can still be set and read, and GetSortField
        /// still accepts it.
        /// </summary>
        [Obsolete("Only used for legacy sampling, massive perf hit and no longer used", false)]
        public Guid[] action_setting_ids { get; set; }
        public Guid[] brand_profile_answers { get; set; }
        public string[] target_flags { get; set; }
        public string[] trim_flags { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Matching is exact and case-sensitive. The enum-typed approval_status and
        /// recruitment_status report INT. point_shipped_utc and point_ship_log get types here even
        /// though this class body does not declare them. Any other name, including null, matches no
        /// case and goes to base.GetFieldType.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch(name)
            {
                case "mission_response_id": return FieldType.GUID;
                case "mission_id": return FieldType.GUID;
                case "user_id": return FieldType.GUID;
                case "user_track_id": return FieldType.GUID;
                case "user_id_recruiter": return FieldType.GUID;
                case "user_profile_id": return FieldType.GUID;
                case "user_address_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "skipped_utc": return FieldType.DATETIME;
                case "started_utc": return FieldType.DATETIME;
                case "completed_utc": return FieldType.DATETIME;
                case "recruitment_utc": return FieldType.DATETIME;
                case "recruitment_sync_utc": return FieldType.DATETIME;
                case "cookies_accepted_utc": return FieldType.DATETIME;
                case "sensitive_accepted_utc": return FieldType.DATETIME;
                case "approval_status": return FieldType.INT;
                case "recruitment_status": return FieldType.INT;
                case "recruitment_notes": return FieldType.STRING;
                case "item_points": return FieldType.INT;
                case "item_points_purpose": return FieldType.STRING;
                case "total_points": return FieldType.INT;
                case "consumed_points": return FieldType.INT;
                case "calc_available_points": return FieldType.INT;
                case "is_trimmed": return FieldType.BOOL;
                case "target_flag_json": return FieldType.STRING;
                case "trim_flag_json": return FieldType.STRING;
                case "brand_profile_answers_json": return FieldType.STRING;
                case "monadic_variant_id": return FieldType.GUID;
                case "point_shipped_utc": return FieldType.DATETIME;
                case "point_ship_log": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Static, so it is not overridden per subclass and callers choose it by class. Each listed
        /// name comes back unchanged: "completed_utc" gives "completed_utc". For any other name the
        /// default arm applies. Null, or a name with no dot such as "foo", gives "". A dotted name
        /// such as "user_info.name" passes through as it is, so nested paths are never filtered by
        /// this list.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch(name)
            {
                case "mission_response_id": return name;
                case "item_points_purpose": return name;
                case "mission_id": return name;
                case "is_trimmed": return name;
                case "trim_flags": return name;
                case "user_id": return name;
                case "user_track_id": return name;
                case "completed_utc": return name;
                case "has_completed": return name;
                case "user_id_recruiter": return name;
                case "recruitment_notes": return name;
                case "point_shipped_utc": return name;
                case "user_profile_id": return name;
                case "user_address_id": return name;
                case "recruitment_utc": return name;
                case "approval_status": return name;
                case "consumed_points": return name;
                case "brand_id": return name;
                case "skipped_utc": return name;
                case "started_utc": return name;
                case "item_points": return name;
                case "has_started": return name;
                case "has_skipped": return name;
                case "recruitment_sync_utc": return name;
                case "cookies_accepted_utc": return name;
                case "sensitive_accepted_utc": return name;
                case "recruitment_status": return name;
                case "monadic_variant_id": return name;
                case "action_setting_ids": return name;
                case "total_points": return name;
                case "spam_summary": return name;
                case "user_profile": return name;
                case "target_flags": return name;
                case "calc_available_points": return name;
                case "brand_profile_answers": return name;
                case "target_flag_json": return name;
                case "trim_flag_json": return name;
                case "point_ship_log": return name;
                case "brand_profile_answers_json": return name;
                case "user_info": return name;
                default: return (name == null || name.IndexOf('.') < 0) ? "" : name;
            }
        }
    }
}
