using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// One currency consumption entry with its utilization kind, reversed amount and reference
    /// data, plus joined mission details.
    /// </summary>
    public class CurrencyUtilizationInfo : SDKModel {


        /// <summary>
        /// Gets or sets the currency utilization identifier.
        /// </summary>
        /// <value>The currency utilization identifier.</value>
        public virtual Guid currency_utilization_id { get; set; }

        /// <summary>
        /// Gets or sets the transaction consumption identifier.
        /// </summary>
        /// <value>The transaction consumption identifier.</value>
        public virtual Guid transaction_consumption_id { get; set; }

        /// <summary>
        /// Gets or sets the user id operator  who ordered the mission action.
        /// </summary>
        /// <value>The user id operator.</value>
        public virtual Guid user_id_operator { get; set; }

        /// <summary>
        /// Gets or sets the stamp utc.
        /// </summary>
        /// <value>The stamp utc.</value>
        public virtual DateTime stamp_utc { get; set; }

        /// <summary>
        /// Gets or sets the mission identifier.
        /// </summary>
        /// <value>The mission identifier.</value>
        public virtual Guid? mission_id { get; set; }

        /// <summary>
        /// Gets or sets the action identifier of the responses puchased.
        /// </summary>
        /// <value>The action identifier.</value>
        public virtual Guid? action_id { get; set; }

        /// <summary>
        /// Gets or sets the consumed.
        /// </summary>
        /// <value>The consumed.</value>
        public virtual int consumed { get; set; }

        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        /// <value>The sequence.</value>
        public virtual int sequence { get; set; }

        /// <summary>
        /// Gets or sets the utilization kind.
        /// </summary>
        /// <value>The utilization kind.</value>
        public virtual UtilizationKind utilization_kind { get; set; }

        /// <summary>
        /// Gets or sets the reversed.
        /// </summary>
        /// <value>The reversed.</value>
        public virtual int reversed { get; set; }

        /// <summary>
        /// Gets or sets the reference data.
        /// </summary>
        /// <value>The reference data.</value>
        public virtual string reference_data { get; set; }

        /// <summary>
        /// Gets or sets the brand identifier.
        /// </summary>
        /// <value>The brand identifier.</value>
        public Guid brand_id { get; set; }

        /// <summary>
        /// Gets or sets the name of the operator.
        /// </summary>
        /// <value>The name of the operator.</value>
        public string operator_name { get; set; }

        /// <summary>
        /// Gets or sets the name of the mission.
        /// </summary>
        /// <value>The name of the mission.</value>
        public string mission_name { get; set; }

        /// <summary>
        /// Gets or sets the mission live status.
        /// </summary>
        /// <value>The mission live status.</value>
        public MissionLiveStatus mission_live_status { get; set; }

        /// <summary>
        /// Gets or sets the kind of the mission.
        /// </summary>
        /// <value>The kind of the mission.</value>
        public MissionKind mission_kind { get; set; }

        /// <summary>
        /// Gets or sets the sync_success_utc.
        /// </summary>
        /// <value>The sync_success_utc</value>
        public virtual DateTime? sync_success_utc { get; set; }

        /// <summary>
        /// Gets or sets the patch_utc.
        /// </summary>
        /// <value>The patch_utc</value>
        public virtual DateTime? patch_utc { get; set; }


        /// <summary>
        /// determine field type by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override FieldType GetFieldType(string name)
        {
            // utilization_kind is an enum but is typed INT; mission_kind and mission_live_status
            // are not typed here and fall to the base model.
            switch (name) {
                case "currency_utilization_id": return FieldType.GUID;
                case "transaction_consumption_id": return FieldType.GUID;
                case "user_id_operator": return FieldType.GUID;
                case "stamp_utc": return FieldType.DATETIME;
				case "mission_id": return FieldType.GUID;
                case "action_id": return FieldType.GUID;
                case "consumed": return FieldType.INT;
                case "sequence": return FieldType.INT;
                // reversed is an int here, unlike a bool flag, so queries compare it as a number.
                case "utilization_kind": return FieldType.INT;
                case "reversed": return FieldType.INT;
                // reference_data is STRING and sorts as itself, without a ".sort" sub-field.
                case "reference_data": return FieldType.STRING;
				default: return base.GetFieldType(name);
            }
        }

		/// <summary>
		/// Gets the sort field.
		/// </summary>
		/// <param name="name">The name.</param>
		public static string GetSortField(string name)
		{
			// Maps a sort request to its indexed field; the suffix depends on the field.
			switch (name)
			{
				case "currency_utilization_id":
                case "transaction_consumption_id":
                case "user_id_operator":
                case "utilization_kind":
				case "stamp_utc":
				case "action_id":
				case "mission_id":
				case "consumed":
				case "sequence":
                case "reversed":
				case "brand_id":
                case "reference_data":
					return name;
				// ".sort" forms are passed through, so a name that is already mapped stays stable.
				case "operator_name.sort":
                case "mission_name.sort":
					return name;
				case "operator_name":
                case "mission_name":
					return name + ".sort";
                // mission_kind sorts on ".keyword", while mission_live_status sorts as itself, so
                // the two enum-like fields differ.
                case "mission_kind":
					return name + ".keyword";
                case "mission_live_status":
                    return name;
				default:
					// null or an unknown undotted name gives ""; dotted names pass through.
					if (name == null || name.IndexOf('.') < 0) return "";
					return name;
			}
		}
	}
}
