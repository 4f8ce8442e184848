/*
 * Records one answer within a tutorial response. It links the answer, the response and the
 * tutorial setting by id and stores a display string and a value string. GetFieldType types those
 * five fields and defers others to SDKModel, and GetSortField accepts the same five names
 * unchanged.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class TutorialResponseAnswerInfo : SDKModel
    {
        public TutorialResponseAnswerInfo()
        {

        }

        //Natives

        public virtual Guid tutorial_response_answer_id { get; set; }

        public virtual Guid tutorial_response_id { get; set; }

        public virtual Guid tutorial_setting_id { get; set; }

        public virtual String response_display { get; set; }

        public virtual String response_value { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        /// <summary>
        /// sync_success_utc and patch_utc are not typed here. They also contain no dot, so
        /// GetSortField turns them into "".
        /// </summary>
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "tutorial_response_answer_id": return FieldType.GUID;
                case "tutorial_response_id": return FieldType.GUID;
                case "tutorial_setting_id": return FieldType.GUID;
                case "response_display": return FieldType.STRING;
                case "response_value": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {

                case "tutorial_response_answer_id":
                case "tutorial_response_id":
                case "tutorial_setting_id":
                case "response_display":
                case "response_value":
                    return name;

                default:

                    // Example: "response_value" is listed and returned as it is, "answer.text"
                    // passes through, and "foo" becomes "".
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
