/*
 * Records a user's progress through one tutorial: who responded, to which tutorial and optional
 * setting, when it was skipped, started or completed, the points earned with their purpose, and
 * the chosen display and value. GetFieldType types the eleven stored fields and hands other names
 * to SDKModel. GetSortField returns those same eleven names unchanged and turns undotted unknown
 * names into "".
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class TutorialResponseInfo : SDKModel
    {
        public TutorialResponseInfo()
        {
        }

        //Natives
        public virtual Guid tutorial_response_id { get; set; }

        public virtual Guid tutorial_id { get; set; }

        /// <summary>
        /// Nullable, so a response may have no setting, yet GetFieldType still reports it as GUID.
        /// </summary>
        public virtual Guid? tutorial_setting_id { get; set; }

        public virtual Guid user_id { get; set; }

        /// <summary>
        /// Nullable, like started_utc and completed_utc, so any of the three steps can be absent;
        /// GetFieldType reports all three as DATETIME.
        /// </summary>
        public virtual DateTime? skipped_utc { get; set; }

        public virtual DateTime? started_utc { get; set; }

        public virtual DateTime? completed_utc { get; set; }

        /// <summary>
        /// Typed INT in GetFieldType; item_points_purpose holds a string label beside it.
        /// </summary>
        public virtual Int32 item_points { get; set; }

        public virtual String item_points_purpose { get; set; }

        public virtual String response_display { get; set; }

        public virtual String response_value { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "tutorial_response_id": return FieldType.GUID;
                case "tutorial_id": return FieldType.GUID;
                case "tutorial_setting_id": return FieldType.GUID;
                case "user_id": return FieldType.GUID;
                case "skipped_utc": return FieldType.DATETIME;
                case "started_utc": return FieldType.DATETIME;
                case "completed_utc": return FieldType.DATETIME;
                case "item_points": return FieldType.INT;
                case "item_points_purpose": return FieldType.STRING;
                case "response_display": return FieldType.STRING;
                case "response_value": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                case "tutorial_response_id":
                case "tutorial_id":
                case "skipped_utc":
                case "started_utc":
                case "item_points":
                case "tutorial_setting_id":
                case "item_points_purpose":
                case "user_id":
                case "completed_utc":
                case "response_display":
                case "response_value":
                    return name;

                default:

                    // Unlisted names without a dot, null included, give ""; so do sync_success_utc
                    // and patch_utc.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
