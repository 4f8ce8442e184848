/*
 * Describes one transaction, with its kind, status, stamp and reference text in overridable
 * properties, followed by three non-virtual strings naming a cost tier, a global cost tier and an
 * operator, each null until set.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class TransactionSlim
	{
		public TransactionSlim()
		{
		}

		public virtual Guid transaction_id { get; set; }
		public virtual TransactionKind transaction_kind { get; set; }
		public virtual TransactionStatus status { get; set; }
		public virtual DateTime stamp_utc { get; set; }
		public virtual string external_identifier { get; set; }
		public virtual string internal_invoice_number { get; set; }
		public virtual string internal_reference_number { get; set; }
		public virtual string internal_notes { get; set; }
		public string cost_tier_name { get; set; }
		public string operator_name { get; set; }
		public string global_cost_tier_name { get; set; }
	}
}
