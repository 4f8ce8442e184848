/*
 * Defines an SMS message record, SMSMessageInfo, built on SDKModel, and an empty subclass,
 * SMSMessage, that adds nothing. Besides its properties, SMSMessageInfo answers two lookups by
 * field name. GetFieldType reports the FieldType of each listed property and passes any other name
 * to SDKModel. The static GetSortField turns a field name into the name to sort by, or into an
 * empty string when it rejects the name.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class SMSMessage : SMSMessageInfo
	{
		public SMSMessage()
		{
		}
	}

	public class SMSMessageInfo: SDKModel
	{
		public SMSMessageInfo()
		{
		}

        public virtual Guid sms_message_id { get; set; }
        public virtual bool should_send { get; set; }
        public virtual bool sent { get; set; }
        public virtual int attempts { get; set; }
        public virtual string to_number { get; set; }
        public virtual string message_type_id { get; set; }
        public virtual string message_type_name { get; set; }
        public virtual string transport_tag { get; set; }
        public virtual DateTime? transport_utc { get; set; }
        public virtual Dependency dependencies { get; set; }
        public virtual string callback { get; set; }
        public virtual string body { get; set; }
        public virtual string transport_log { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Names match exactly and case-sensitively; sync_success_utc and patch_utc are not listed,
        /// so, like any unknown name, they get whatever SDKModel returns.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sms_message_id": return FieldType.GUID;
                case "should_send": return FieldType.BOOL;
                case "sent": return FieldType.BOOL;
                case "attempts": return FieldType.INT;
                case "to_number": return FieldType.STRING;
                case "message_type_id": return FieldType.STRING;
                case "message_type_name": return FieldType.STRING;
                case "transport_tag": return FieldType.STRING;
                case "transport_utc": return FieldType.DATETIME;
                case "dependencies": return FieldType.INT;
                case "callback": return FieldType.STRING;
                case "body": return FieldType.STRING;
                case "transport_log": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// to_number gains a .keyword suffix, other listed fields pass through unchanged, and any
        /// other name is kept only if it contains a dot. For example, to_number gives
        /// to_number.keyword, attempts gives attempts, patch_utc gives an empty string, and
        /// profile.city gives profile.city.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "to_number": return name + ".keyword";

                case "sms_message_id":
                case "should_send":
                case "sent":
                case "body":
                case "attempts":
                case "callback":
                case "message_type_id":
                case "message_type_name":
                case "transport_tag":
                case "transport_utc":
                case "transport_log":
                case "dependencies":
                    return name;

                default:
                    // A null name lands in default because no case matches null, and the null test
                    // comes first so IndexOf is never called on it.
                    if ((name == null) || (name.IndexOf('.') < 0))
                    {
                        return "";
                    }
                    return name;
            }
        }
    }
}
