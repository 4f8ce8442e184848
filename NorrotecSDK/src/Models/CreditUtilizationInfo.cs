using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// One credit consumption entry, linked to an operator and optionally to a mission and an
    /// action.
    /// </summary>
    public class CreditUtilizationInfo : SDKModel {


        /// <summary>
        /// Gets or sets the credit utilization identifier.
        /// </summary>
        /// <value>The credit utilization identifier.</value>
        public virtual Guid credit_utilization_id { get; set; }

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
        /// Gets or sets the borrowed for utc.
        /// </summary>
        /// <value>The borrowed for utc.</value>
        public virtual DateTime? borrowed_for_utc { get; set; }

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
            // Only the stored columns are typed here; brand_id and the joined names fall through
            // to the base model even though they can be sorted.
            switch (name) {
                case "credit_utilization_id": return FieldType.GUID;
                case "transaction_consumption_id": return FieldType.GUID;
                case "user_id_operator": return FieldType.GUID;
                case "stamp_utc": return FieldType.DATETIME;
				// mission_id and action_id are nullable, so a query on them may meet entries that
				// have no mission or action.
				case "mission_id": return FieldType.GUID;
                case "action_id": return FieldType.GUID;
                case "consumed": return FieldType.INT;
                case "sequence": return FieldType.INT;
                case "borrowed_for_utc": return FieldType.DATETIME;
				default: return base.GetFieldType(name);
            }
        }

		/// <summary>
		/// Gets the sort field.
		/// </summary>
		/// <param name="name">The name.</param>
		public static string GetSortField(string name)
		{
			// Maps a sort request to its indexed field; an empty result means unsortable.
			switch (name)
			{
				case "credit_utilization_id":
                case "transaction_consumption_id":
                case "user_id_operator":
                case "borrowed_for_utc":
                case "stamp_utc":
				case "action_id":
				case "mission_id":
				case "consumed":
				case "sequence":
				// brand_id sorts as itself even though GetFieldType does not list it.
				case "brand_id":
					return name;
				case "operator_name.sort":
                case "mission_name.sort":
                    return name;
				// The joined operator and mission names sort on their ".sort" sub-fields, for
				// example "mission_name" becomes "mission_name.sort".
				case "operator_name":
                case "mission_name":
                    return name + ".sort";
				default:
					// null or an unknown undotted name gives ""; dotted names are returned
					// unchanged.
					if (name == null || name.IndexOf('.') < 0) return "";
					return name;
			}
		}
	}
}
