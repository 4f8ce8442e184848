/*
 * Describes one user operation offer: its name, operation type, a custom message text and the
 * reward points it carries.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class UserOperationOfferSlim
	{
		public UserOperationOfferSlim()
		{
		}

		public virtual Guid user_operation_offer_id { get; set; }
		public virtual string name { get; set; }
		public virtual UserOperationType user_operation_type { get; set; }
		public virtual string custom_message { get; set; }
		public virtual int reward_points { get; set; }
	}
}
