/*
 * Adds free-text status notes to a user status history entry.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserStatusHistory : UserStatusHistoryInfo
	{
		public UserStatusHistory() : base() { }
		
		public virtual System.String status_notes { get; set; }

		
	}
}
