using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for transactionConsumption object summary.
    /// </summary>
    public class TransactionConsumptionInfo : SDKModel
    {
        public TransactionConsumptionInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid transaction_consumption_id { get; set; }
        public virtual System.Guid brand_id { get; set; }
        //	<summary>
        //	The Grant that is being consumed, lookup destination
        //	</summary>
        //	<remark>
        //	Redundant but required for foreign constraints.
        //	</remark>
        public virtual System.Guid transaction_grant_id { get; set; }
        public virtual System.Guid user_id_operator { get; set; }
        public virtual System.Nullable<System.Guid> parent_transaction_consumption_id { get; set; }
        //	<summary>
        //	The Consumption that is carring this consumption down, lookup destination
        //	</summary>
        public virtual System.Nullable<System.Guid> transaction_consumption_source_id { get; set; }
        public virtual TransactionConsumptionKind transaction_consumption_kind { get; set; }
        public virtual System.DateTime stamp_utc { get; set; }
        //	<summary>
        //	Actioned by e.g. By:Service (default), By:User, By:Admin, By:System
        //	</summary>
        public virtual ConsumptionMechanism mechanism { get; set; }
        //	<summary>
        //	(1 to Cost of Unit)
        //	</summary>
        public virtual int credits { get; set; }
        //	<summary>
        //	created e.g. after a redemption is generated
        //	</summary>
        public virtual string external_identifier { get; set; }
        public virtual string external_payload { get; set; }
        public virtual string internal_notes { get; set; }
        public virtual int version { get; set; }
        public virtual int sequence { get; set; }
        public virtual string internal_allotment_notes { get; set; }
        /// <summary>
        /// Fields without a virtual modifier, from here through children_count, have no
        /// GetFieldType entry and fall to the base mapping.
        /// </summary>
        public string operator_name { get; set; }
        //	<summary>
        //	Aggregate calculated field indicating the number of credits consumed from this transaction grant
        //	</summary>
        public int credits_utilized { get; set; }
        public TransactionConsumptionAllotment[] consumption_allotments { get; set; }
        public TransactionGrantKind grant_kind { get; set; }
        public TransactionSlim transaction { get; set; }
        public TransactionConsumptionAggregateBalance aggregate_balance { get; set; }
		public int current_balance { get; set; }
        public System.Nullable<System.DateTime> grant_start_month_utc { get; set; }
        public System.Nullable<System.DateTime> grant_end_month_utc { get; set; }
        public System.Nullable<System.Guid> cost_tier_id { get; set; }
        public int transaction_consumption_children_count { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class TransactionConsumption in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "transaction_consumption_id":
                    return FieldType.GUID;
                case                "brand_id":
                    return FieldType.GUID;
                case                "transaction_grant_id":
                    return FieldType.GUID;
                case                "user_id_operator":
                    return FieldType.GUID;
                case                "parent_transaction_consumption_id":
                    return FieldType.GUID;
                case                "transaction_consumption_source_id":
                    return FieldType.GUID;
                case                "transaction_consumption_kind":
                    return FieldType.INT;
                case                "stamp_utc":
                    return FieldType.DATETIME;
                case                "mechanism":
                    return FieldType.INT;
                case                "credits":
                    return FieldType.INT;
                case                "external_identifier":
                    return FieldType.STRING;
                case                "external_payload":
                    return FieldType.STRING;
                case                "internal_notes":
                    return FieldType.STRING;
                case                "version":
                    return FieldType.INT;
                case                "sequence":
                    return FieldType.INT;
                case                "internal_allotment_notes":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// Only operator_name takes a suffix, giving "operator_name.sort"; the other string
			// fields sort on themselves.
			switch(name)
			{
                //	Need sort on every field that has a keyword sort:
                case "operator_name":
					return name + ".sort";
				case "transaction_consumption_id":
				case "brand_id":
				case "sequence":
				case "transaction_grant_id":
				case "user_id_operator":
				case "external_payload":
				case "credits_utilized":
				case "parent_transaction_consumption_id":
				case "transaction_consumption_source_id":
				case "transaction_consumption_kind":
				case "stamp_utc":
				case "mechanism":
				case "credits":
				case "version":
				case "external_identifier":
				case "grant_end_month_utc":
				case "internal_notes":
				case "internal_allotment_notes":
				// The suffixed form maps to itself, so applying the mapping twice is harmless.
				case "operator_name.sort":
				case "consumption_allotments":
				case "grant_kind":
				case "transaction":
				case "aggregate_balance":
				case "current_balance":
				case "grant_start_month_utc":
				case "cost_tier_id":
				case "transaction_consumption_children_count":
					return name;
                default:
                    // A null or undotted unknown name gives "", a dotted one is kept.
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
    } //  end of class TransactionConsumptionInfo
} //  end of namespace
