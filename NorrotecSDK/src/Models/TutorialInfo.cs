/*
 * Holds a tutorial's stored fields (creator, points, priority, preroll content, map kind, mission
 * status, action kind and code, callback) and transient values carried alongside them: preroll
 * asset data, an uploaded file, open-ended or multiple-choice structures, search text and creator
 * name. GetFieldType reports types only for stored fields and maps every enum-typed one to INT.
 * The static GetSortField translates a requested sort name and appends ".keyword" for search_text.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class TutorialInfo : SDKModel
    {
        public TutorialInfo()
        {
        }

        //Native columns
        public virtual Guid tutorial_id { get; set; }
        public virtual Guid user_id_creator { get; set; }

        public virtual Int32 points { get; set; }
        public virtual Int32 priority { get; set; }
        /// <summary>
        /// PreRollKind, like TutorialMapKind, MissionStatus and ActionKind below, is an enum that
        /// GetFieldType reports as FieldType.INT.
        /// </summary>
        public virtual PreRollKind preroll_kind { get; set; }
        /// <summary>
        /// Nullable, yet GetFieldType types it as GUID, the same as the non-nullable ids.
        /// </summary>
        public virtual Guid? asset_id_preroll { get; set; }
        public virtual String preroll_title { get; set; }
        public virtual String preroll_instruction { get; set; }
        public virtual String preroll_body { get; set; }
        public virtual TutorialMapKind tutorial_map_kind { get; set; }
        public virtual MissionStatus mission_status { get; set; }
        public virtual ActionKind action_kind { get; set; }
        public virtual DateTime stamp_utc { get; set; }
        public virtual Int32 action_code { get; set; }
        public virtual String callback_action { get; set; }


        //Transient fields
        public AssetData preroll { get; set; }
        public UploadedFile preroll_upload { get; set; }
        public ActionStructureOpenEnded open_ended { get; set; }
        public ActionStructureMultipleChoice multiple_choice { get; set; }
        public String search_text { get; set; }
        public String creator_name { get; set; }
        /// <summary>
        /// This and patch_utc appear in neither switch below: GetFieldType leaves them to the base
        /// class, and GetSortField returns "" for them.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "tutorial_id": return FieldType.GUID;
                case "user_id_creator": return FieldType.GUID;

                case "points": return FieldType.INT;
                case "priority": return FieldType.INT;
                case "preroll_kind": return FieldType.INT;
                case "asset_id_preroll": return FieldType.GUID;
                case "preroll_title": return FieldType.STRING;
                case "preroll_instruction": return FieldType.STRING;
                case "preroll_body": return FieldType.STRING;
                case "tutorial_map_kind": return FieldType.INT;
                case "mission_status": return FieldType.INT;
                case "action_kind": return FieldType.INT;
                case "stamp_utc": return FieldType.DATETIME;
                case "action_code": return FieldType.INT;
                case "callback_action": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                // search_text is the only name given a suffix here, so "search_text" becomes
                // "search_text.keyword".
                case "search_text":
                    return $"{name}.keyword";
                case "tutorial_id":
                case "action_kind":
                case "action_code":
                case "user_id_creator":
                case "callback_action":
                // Transient names such as multiple_choice, open_ended and creator_name are
                // returned unchanged, even though GetFieldType does not type them.
                case "multiple_choice":
                case "points":
                case "priority":
                case "preroll_kind":
                case "preroll_body":
                case "creator_name":
                case "asset_id_preroll":
                case "preroll_title":
                case "preroll_instruction":
                case "tutorial_map_kind":
                case "mission_status":
                case "stamp_utc":
                case "open_ended":

                    return name;

                default:

                    // Unlisted names without a dot, and null, become ""; dotted names such as
                    // "preroll.url" pass through.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }

    }
}
