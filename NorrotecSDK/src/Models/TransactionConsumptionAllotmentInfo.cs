/*
 * Models how much of one grant allotment a consumption used, with links to the consumption, the
 * grant allotment and an optional source allotment. GetFieldType types only the five stored
 * columns and gives every other name to SDKModel. GetSortField also accepts the extra brand, kind,
 * transaction and balance fields and returns them unchanged. Two plain classes at the end carry
 * aggregate balance totals split into fixed and monthly allotments.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for transactionConsumptionAllotment object summary.
    /// </summary>
    public class TransactionConsumptionAllotmentInfo : SDKModel
    {
        public TransactionConsumptionAllotmentInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid transaction_consumption_allotment_id { get; set; }
        /// <summary>
        /// Links this row to its parent consumption; GetFieldType types the id as GUID.
        /// </summary>
        public virtual System.Guid transaction_consumption_id { get; set; }
        //	<summary>
        //	The Grant that was consumed, lookup destination
        //	</summary>
        //	<remark>
        //	Redundant but required for foreign constraints.
        //	</remark>
        public virtual System.Guid transaction_grant_allotment_id { get; set; }
        //	<summary>
        //	The specific transactionConsumptionAllotment that carried this consumption down, lookup destination
        //	</summary>
        public virtual System.Nullable<System.Guid> transaction_consumption_allotment_source_id { get; set; }
        /// <summary>
        /// Units taken from the grant allotment; GetFieldType reports it as INT.
        /// </summary>
        public virtual int consumed { get; set; }
        /// <summary>
        /// These non-virtual fields have no GetFieldType case, so type lookups for them reach
        /// SDKModel.
        /// </summary>
        public System.Guid brand_id { get; set; }
        public TransactionGrantKind grant_kind { get; set; }
        public TransactionSlim transaction { get; set; }
        public ActionKind action_kind { get; set; }
        public int current_balance { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class TransactionConsumptionAllotment in namespace Norrotec.SDK.Models.
		


		public override FieldType GetFieldType(string name)
        {
            // Names that are not listed, such as "brand_id" or "patch_utc", return
            // base.GetFieldType(name).
            switch (name)
            {
                case                "transaction_consumption_allotment_id":
                    return FieldType.GUID;
                case                "transaction_consumption_id":
                    return FieldType.GUID;
                case                "transaction_grant_allotment_id":
                    return FieldType.GUID;
                case                "transaction_consumption_allotment_source_id":
                    return FieldType.GUID;
                case                "consumed":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// Every listed name is returned unchanged; none of them gets a sort or keyword suffix.
			switch(name)
			{
				case "transaction_consumption_allotment_id":
				case "transaction_consumption_id":
				case "transaction_grant_allotment_id":
				case "transaction_consumption_allotment_source_id":
				case "consumed":
				case "brand_id":
				case "grant_kind":
				case "transaction":
				case "action_kind":
				case "current_balance":
					return name;
                default:
                    // A null name also arrives here. It and any undotted unknown name give "",
                    // while a dotted path such as "transaction.x" is returned as it is.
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
    } //  end of class TransactionConsumptionAllotmentInfo
	/// <summary>
	/// Plain class, not an SDKModel, so it has no field typing or sort mapping. It totals the
	/// allocation for one action config.
	/// </summary>
	public class AllotmentAggregateBalance 
	{
		public System.Guid action_config_id { get; set; }
		public int total_allocated { get; set; }
		public ActionKind action_kind { get; set; }
		public AllotmentAggregateBalance()
		{
		}
	}

	/// <summary>
	/// Holds credit and currency totals split into monthly and fixed buckets, with a per-action
	/// breakdown for each.
	/// </summary>
	public class TransactionConsumptionAggregateBalance 
	{
		public int total_credits_allocated_monthly { get; set; }
		public int total_credits_allocated_fixed { get; set; }
		public int total_currency_allocated_fixed { get; set; }
		/// <summary>
		/// The arrays stay null until they are assigned, so readers should handle null as well as
		/// empty.
		/// </summary>
		public AllotmentAggregateBalance[] allotments_fixed { get; set; }
		public AllotmentAggregateBalance[] allotments_monthly { get; set; }
		public TransactionConsumptionAggregateBalance()
		{
		}
	}
} //  end of namespace
