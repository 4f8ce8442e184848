/*
 * Models one logged API request: its identifier, start time and optional end time, optional user,
 * flow label, user email and name, and request URL. RequestLog adds nothing to RequestLogInfo,
 * whose GetFieldType maps each property name to a FieldType.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class RequestLog : RequestLogInfo
    {


    }

    public class RequestLogInfo : SDKModel
    {
        #region Construtors

        public RequestLogInfo()
        { }

        #endregion

        #region Properties
        public virtual Guid request_log_id { get; set; }

        /// <summary>
        /// Non-nullable, unlike ended_utc, so every record has a start time while the end time may
        /// be absent.
        /// </summary>
        public virtual DateTime started_utc { get; set; }

        public virtual DateTime? ended_utc { get; set; }

        public virtual Guid? user_id { get; set; }

        public virtual string api_flow { get; set; }

        public virtual string user_email { get; set; }

        public virtual string user_name { get; set; }

        public virtual string request_url { get; set; }
        #endregion

        #region IDataErrorInfo Members

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "request_log_id": return FieldType.GUID;
                case "started_utc": return FieldType.DATETIME;
                case "ended_utc": return FieldType.DATETIME;
                case "user_id": return FieldType.GUID;
                case "api_flow": return FieldType.STRING;
                case "user_email": return FieldType.STRING;
                case "user_name": return FieldType.STRING;
                case "request_url": return FieldType.STRING;
            }

            // Any other name is resolved by the base class.
            return base.GetFieldType(name);
        }

        #endregion
    }
}
