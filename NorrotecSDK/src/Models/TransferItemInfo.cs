/*
 * Models one queued item in a transfer. It carries its external id, kind, sync priority and flag,
 * a per-minute rate limit, several timestamps, response counters and process text. GetFieldType
 * maps each stored column to a FieldType and hands any other name to SDKModel. GetSortField
 * returns every known column unchanged, including the text columns, and an empty string for
 * unknown plain names.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for transferItem object summary.
    /// </summary>
    public class TransferItemInfo : SDKModel
    {
        public TransferItemInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid transfer_item_id { get; set; }
        /// <summary>
        /// This link to the owning transfer is nullable, so an item may exist without a transfer.
        /// </summary>
        public virtual System.Nullable<System.Guid> transfer_id { get; set; }
        /// <summary>
        /// Kind is free text rather than an enum, and GetFieldType types it as STRING.
        /// </summary>
        public virtual string kind { get; set; }
        public virtual string external_id { get; set; }
        /// <summary>
        /// Sync priority and the required flag are plain value types, so they default to 0 and
        /// false when not set.
        /// </summary>
        public virtual int sync_priority { get; set; }
        public virtual bool sync_required { get; set; }
        //	<summary>
        //	Throttling control
        //	</summary>
        public virtual int rate_per_minute { get; set; }
        /// <summary>
        /// The external stamp is not nullable and holds DateTime.MinValue until it is assigned.
        /// </summary>
        public virtual System.DateTime external_stamp { get; set; }
        public virtual System.Nullable<System.DateTime> indexed_utc { get; set; }
        //	<summary>
        //	When the item ios fotaklu complitek, set to utcNow()
        //	</summary>
        public virtual System.DateTime has_transferred { get; set; }
        /// <summary>
        /// These stamps are nullable, so null means the event has not been recorded.
        /// </summary>
        public virtual System.Nullable<System.DateTime> counted_transfer_utc { get; set; }
        //	<summary>
        //	This is the total number of responses, usually 1 for any given invocation with respect to this item
        //	</summary>
        public virtual int response_total { get; set; }
        /// <summary>
        /// Counts responses already transferred; it is compared against response_total by whatever
        /// reads it.
        /// </summary>
        public virtual int response_transferred_count { get; set; }
        public virtual string process_tag { get; set; }
        /// <summary>
        /// Process tag and log are free text, typed STRING and sortable under their own names.
        /// </summary>
        public virtual string process_log { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class TransferItem in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            // Unlisted names such as "sync_success_utc" and "patch_utc" return
            // base.GetFieldType(name).
            switch (name)
            {
                case                "transfer_item_id":
                    return FieldType.GUID;
                case                "transfer_id":
                    return FieldType.GUID;
                case                "kind":
                    return FieldType.STRING;
                case                "external_id":
                    return FieldType.STRING;
                case                "sync_priority":
                    return FieldType.INT;
                case                "sync_required":
                    return FieldType.BOOL;
                case                "rate_per_minute":
                    return FieldType.INT;
                case                "external_stamp":
                    return FieldType.DATETIME;
                case                "indexed_utc":
                    return FieldType.DATETIME;
                // Despite its name, this field is a DateTime, so it is reported as DATETIME, not
                // BOOL.
                case                "has_transferred":
                    return FieldType.DATETIME;
                case                "counted_transfer_utc":
                    return FieldType.DATETIME;
                case                "response_total":
                    return FieldType.INT;
                case                "response_transferred_count":
                    return FieldType.INT;
                case                "process_tag":
                    return FieldType.STRING;
                case                "process_log":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// All listed names come back as they are. For example, "process_log" stays
			// "process_log" with no keyword suffix.
			switch(name)
			{
				case "transfer_item_id":
				case "transfer_id":
				case "external_id":
				case "indexed_utc":
				case "process_tag":
				case "process_log":
				case "kind":
				case "sync_priority":
				case "sync_required":
				case "rate_per_minute":
				case "has_transferred":
				case "external_stamp":
				case "response_total":
				case "counted_transfer_utc":
				case "response_transferred_count":
					return name;
                default:
                    // A null name also reaches this default, since no case matches it. Null and
                    // undotted unknown names give "", so "patch_utc" yields "". A dotted path such
                    // as "a.b" is returned as it is.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }
                    else
                    {
                        return name;
                    }
			}
		} //	end of method	GetSortField()
    } //  end of class TransferItemInfo
} //  end of namespace
