/*
 * Describes one request-history record: its identifier, an optional success time, a process log
 * and two JSON payloads kept as raw strings. ActOnRequestHistory adds nothing to the Info class,
 * whose GetFieldType reports each property's FieldType by its exact name.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class ActOnRequestHistory : ActOnRequestHistoryInfo
    {


    }

    public class ActOnRequestHistoryInfo : SDKModel
    {
        #region Construtors

        public ActOnRequestHistoryInfo()
        { }

        #endregion

        #region Properties
        public virtual Guid acton_request_history_id { get; set; }

        public virtual DateTime? success_utc { get; set; }

        public virtual string process_log { get; set; }

        public virtual string response_json { get; set; }

        public virtual string status_json { get; set; }
        #endregion

        #region IDataErrorInfo Members

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "acton_request_history_id": return FieldType.GUID;
                case "success_utc": return FieldType.DATETIME;
                case "process_log": return FieldType.STRING;
                case "response_json": return FieldType.STRING;
                case "status_json": return FieldType.STRING;
            }

            // Any name not matched above falls through to the SDKModel lookup, including a
            // differently cased name, because the switch compares exactly.
            return base.GetFieldType(name);
        }

        #endregion
    }
}
