/*
 * Plain data models for sync log records and survey generation responses. SyncLogInfo tells its
 * SDKModel base which field type each of its column names has and screens requested sort names.
 * SyncLog is a subclass that adds no members. The survey payload pairs one question with a list of
 * response strings.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public class SyncLog : SyncLogInfo
    {
        public SyncLog()
            : base()
        { }
    }

    /// <summary>
    /// Used as the repsonse for a survey generation request.
    /// </summary>
    public class SurveyGenerationResponsePayload
    {
        public SurveyGenerationResponsePayload()
            : base() 
        {
            // responses starts as an empty list, so a new payload can take answers without first
            // assigning a list; a caller can still set it to null.
            responses = new List<string>();
        }
        public string question { get; set; }
        public List<string> responses { get; set; }
        
    }

    public class SyncLogInfo : SDKModel
    {
        public SyncLogInfo()
            : base()
        { }

        public virtual Guid sync_log_id { get; set; }
        public virtual Boolean should_process { get; set; }
        public virtual String entity { get; set; }
        public virtual Int32 skip { get; set; }
        public virtual DateTime stamp_utc { get; set; }
        public virtual String process_log { get; set; }
        public virtual String process_note { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }
        /// <summary>
        /// Names not listed here go to the base class lookup, including sync_success_utc and
        /// patch_utc.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sync_log_id": return FieldType.GUID;
                case "should_process": return FieldType.BOOL;
                case "entity": return FieldType.STRING;
                case "skip": return FieldType.INT;
                case "stamp_utc": return FieldType.DATETIME;
                case "process_log": return FieldType.STRING;
                case "process_note": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Returns the name unchanged when it is a listed column or contains a dot, so both
        /// "entity" and "x.entity" pass. Any other name, and null, yields an empty string.
        /// </summary>
        public static String GetSortField(String name)
        {
            switch (name)
            {
                case "sync_log_id":
                case "process_log":
                case "should_process":
                case "entity":
                case "skip":
                case "stamp_utc":
                case "process_note":
                    return name;
                default:
                    if (name != null)
                        if (name.IndexOf('.') >= 0)
                            return name;
                    return "";
            }
        }
    }
}
