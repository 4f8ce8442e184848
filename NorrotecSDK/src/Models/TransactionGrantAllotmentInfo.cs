using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for transactionGrantAllotment object summary.
    /// </summary>
    public class TransactionGrantAllotmentInfo : SDKModel
    {
        public TransactionGrantAllotmentInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid transaction_grant_allotment_id { get; set; }
        /// <summary>
        /// Parent grant of this allotment, typed GUID for lookups.
        /// </summary>
        public virtual System.Guid transaction_grant_id { get; set; }
        //	<summary>
        //	Required reward type (from: TransactionGrantAllotment, lookup destination)
        //	</summary>
        public virtual System.Guid action_config_id { get; set; }
        //	<summary>
        //	Number of rewards to be made available
        //	</summary>
        public virtual int count { get; set; }
        //	<summary>
        //	Denotes counts OR monthly-max
        //	</summary>
        public virtual bool is_max { get; set; }
        /// <summary>
        /// action_name, action_kind, consumed and available_count have no GetFieldType entry and
        /// resolve through the base mapping.
        /// </summary>
        public string action_name { get; set; }
        public ActionKind action_kind { get; set; }
        public int consumed { get; set; }
        public int available_count { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class TransactionGrantAllotment in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "transaction_grant_allotment_id":
                    return FieldType.GUID;
                case                "transaction_grant_id":
                    return FieldType.GUID;
                case                "action_config_id":
                    return FieldType.GUID;
                case                "count":
                    return FieldType.INT;
                case                "is_max":
                    return FieldType.BOOL;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// No field here takes a ".keyword" or ".sort" suffix; action_name sorts on the bare
			// name even though it is a string.
			switch(name)
			{
				case "transaction_grant_allotment_id":
				case "transaction_grant_id":
				case "action_config_id":
				case "count":
				case "is_max":
				case "action_name":
				case "action_kind":
				case "consumed":
				case "available_count":
					return name;
                default:
                    // Unlisted plain names give "", dotted ones pass through.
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
    } //  end of class TransactionGrantAllotmentInfo
	/// <summary>
	/// Carries the child allotments, so TransactionGrantInfo and its subclass expose them.
	/// </summary>
	public class TransactionGrantBase : SDKModel
	{
		/// <summary>
		/// The array is never initialized here, so it is null until it is assigned or deserialized.
		/// </summary>
		public TransactionGrantAllotment[] allotments { get; set; }
	} //  end of class TransactionGrantBase
    
	/// <summary>
    /// Schema for transactionGrant object summary.
    /// </summary>
    public class TransactionGrantInfo : TransactionGrantBase
    {
        public TransactionGrantInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid transaction_grant_id { get; set; }
        //	<summary>
        //	Required Transaction type (from: Transaction, lookup destination)
        //	</summary>
        public virtual System.Guid transaction_id { get; set; }
        public virtual TransactionGrantKind kind { get; set; }
        //	<summary>
        //	A calendar date, the grantor has no time-of-day specificity
        //	</summary>
        //	<remark>
        //	This always refers to a start of month for consistency, it always indicates a monthly scope
        //	</remark>
        public virtual System.DateTime start_month_utc { get; set; }
        public virtual System.DateTime end_month_utc { get; set; }
        //	<summary>
        //	Optional identifier where a PK is required for the client: References e.g. the Order / ProductId
        //	</summary>
        public virtual string external_identifier { get; set; }
        public virtual string internal_code { get; set; }
        public virtual System.Nullable<int> value_int { get; set; }
        public virtual System.Nullable<decimal> value_decimal { get; set; }
        //	<summary>
        //	References e.g. a TransactionGroup lookUp object
        //	</summary>
        //	<remark>
        //	References e.g. the GroupType of the Transaction and the Transaction itself stored as optional subdocument
        //	</remark>
        public virtual System.Nullable<System.Guid> value_guid { get; set; }
        public virtual string value_string { get; set; }
        /// <summary>
        /// The computed credit fields from here have no GetFieldType entry but are sortable by
        /// name.
        /// </summary>
        public bool has_available_credits { get; set; }
        public int consumed_credits { get; set; }
        //	<summary>
        //	number of credits or currency that is still allocatable
        //	</summary>
        public int available_credits { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class TransactionGrant in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "transaction_grant_id":
                    return FieldType.GUID;
                case                "transaction_id":
                    return FieldType.GUID;
                case                "kind":
                    return FieldType.INT;
                case                "start_month_utc":
                    return FieldType.DATETIME;
                case                "end_month_utc":
                    return FieldType.DATETIME;
                case                "external_identifier":
                    return FieldType.STRING;
                case                "internal_code":
                    return FieldType.STRING;
                case                "value_int":
                    return FieldType.INT;
                case                "value_decimal":
                    return FieldType.DECIMAL;
                case                "value_guid":
                    return FieldType.GUID;
                case                "value_string":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// All listed fields sort on their bare names, string fields included.
			switch(name)
			{
				case "transaction_grant_id":
				case "transaction_id":
				case "kind":
				case "start_month_utc":
				case "end_month_utc":
				case "internal_code":
				case "value_decimal":
				case "external_identifier":
				case "value_int":
				case "value_guid":
				case "value_string":
				case "has_available_credits":
				case "consumed_credits":
				case "available_credits":
					return name;
                default:
                    // Unlisted undotted names give "", dotted ones are kept.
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
    } //  end of class TransactionGrantInfo
	/// <summary>
	/// Carries the child grants, which in turn carry their allotments.
	/// </summary>
	public class TransactionBase : SDKModel
	{
		/// <summary>
		/// Null until assigned or deserialized.
		/// </summary>
		public TransactionGrant[] grants { get; set; }
	} //  end of class TransactionBase
    
	/// <summary>
    /// Schema for transaction object summary.
    /// </summary>
    public class TransactionInfo : TransactionBase
    {
        public TransactionInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid transaction_id { get; set; }
        //	<summary>
        //	The agent who initiated this transactionId
        //	</summary>
		//	<remark>
		//	Lookup destination
		//	</remark>
        public virtual System.Guid user_id_operator { get; set; }
        //	<summary>
        //	No the subject of any allotments or controls, because this is for administrators
        //	</summary>
        //	<remark>
        //	Lookup destination
        //	</remark>
        public virtual System.Guid user_id_owner { get; set; }
        //	<summary>
        //	When an upgrade or adjustment is made, this is set to the previous instance
        //	</summary>
        //	<remark>
        //	Lookup destination
        //	</remark>
        public virtual System.Nullable<System.Guid> parent_transaction_id { get; set; }
        public virtual System.Nullable<System.Guid> cost_tier_id { get; set; }
        public virtual System.Nullable<System.Guid> global_cost_tier_id { get; set; }
        public virtual TransactionKind transaction_kind { get; set; }
        //	<summary>
        //	Dynamically applied, "Success" when all processing is complete
        //	</summary>
        public virtual TransactionStatus status { get; set; }
        //	<summary>
        //	Concretely set at the start of a transaction event, cannot be changed
        //	</summary>
        public virtual System.DateTime stamp_utc { get; set; }
        //	<summary>
        //	Summary price for the purposes of reporting in quoted currency only
        //	</summary>
        public virtual decimal price { get; set; }
        public virtual string currency { get; set; }
        //	<summary>
        //	created e.g. after a redemption is generated
        //	</summary>
        public virtual string external_identifier { get; set; }
        public virtual string internal_invoice_number { get; set; }
        public virtual string internal_reference_number { get; set; }
        public virtual string external_payload { get; set; }
        public virtual string internal_notes { get; set; }
        public virtual string status_reason { get; set; }
        /// <summary>
        /// The joined names and emails from here through global_cost_tier_name have no GetFieldType
        /// entry.
        /// </summary>
        public string owner_name { get; set; }
        public string owner_email { get; set; }
        public string cost_tier_name { get; set; }
        public string operator_name { get; set; }
        public string operator_email { get; set; }
        public bool has_parent { get; set; }
        public string global_cost_tier_name { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class Transaction in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "transaction_id":
                    return FieldType.GUID;
                case                "user_id_operator":
                    return FieldType.GUID;
                case                "user_id_owner":
                    return FieldType.GUID;
                case                "parent_transaction_id":
                    return FieldType.GUID;
                case                "cost_tier_id":
                    return FieldType.GUID;
                case                "global_cost_tier_id":
                    return FieldType.GUID;
                case                "transaction_kind":
                    return FieldType.INT;
                case                "status":
                    return FieldType.INT;
                case                "stamp_utc":
                    return FieldType.DATETIME;
                case                "price":
                    return FieldType.DECIMAL;
                case                "currency":
                    return FieldType.STRING;
                case                "external_identifier":
                    return FieldType.STRING;
                case                "internal_invoice_number":
                    return FieldType.STRING;
                case                "internal_reference_number":
                    return FieldType.STRING;
                case                "external_payload":
                    return FieldType.STRING;
                case                "internal_notes":
                    return FieldType.STRING;
                case                "status_reason":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// Names derived from joined users and cost tiers use ".sort", for example
			// "owner_email" gives "owner_email.sort".
			switch(name)
			{
                //	Need sort on every field that has a keyword sort:
                case "owner_name":
                case "owner_email":
                case "cost_tier_name":
                case "operator_email":
                case "operator_name":
                case "global_cost_tier_name":
					return name + ".sort";
                //	Need keyword sort on all String fields as defined in the GetFieldType() method:
                case "external_identifier":
                case "internal_invoice_number":
                case "internal_reference_number":
					return name + ".keyword";
				case "has_parent":
				case "transaction_id":
				// internal_notes, status_reason, external_payload and currency are strings but
				// sort on the bare field.
				case "internal_notes":
				case "user_id_owner":
				case "status_reason":
				case "parent_transaction_id":
				case "global_cost_tier_id":
				case "cost_tier_name.sort":
				case "operator_email.sort":
				case "user_id_operator":
				case "transaction_kind":
				case "external_payload":
				case "owner_email.sort":
				case "cost_tier_id":
				case "status":
				case "stamp_utc":
				case "price":
				case "currency":
				case "owner_name.sort":
				case "operator_name.sort":
				case "global_cost_tier_name.sort":
					return name;
                default:
                    // Unlisted plain names give "", dotted names pass through.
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
    } //  end of class TransactionInfo
} //  end of namespace
