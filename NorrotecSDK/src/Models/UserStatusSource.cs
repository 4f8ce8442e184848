/*
 * Extends User with status-source details: API endpoint, automatic or manual mode, operator email,
 * category, functionality, a numeric status with its name, a recaptcha score, and a list of biotic
 * action details that replaces two obsolete fields.
 */
using System;

using Norrotec.SDK.Models.Requests;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
	public class UserStatusSource : User
	{




		public virtual string api_endpoint { get; set; }
		public virtual string automatic_or_manual { get; set; }

		/// <summary>
		/// Using either obsolete member produces a compiler warning that points to
		/// biotic_action_info.
		/// </summary>
		[Obsolete("Use biotic_action_info")]
		public virtual Guid[] biotic_action_ids { get; set; }
		[Obsolete("Use biotic_action_info")]
		public virtual string biotic_action_text { get; set; }

		public List<BioticActionInfo> biotic_action_info { get; set; }
		public virtual string operator_email { get; set; }
		public virtual string status_category { get; set; }
		public virtual string status_functionality { get; set; }

		public UserStatusSource() : base()
		{
			// Starts the list empty rather than null, so callers can add entries straight away.
			this.biotic_action_info = new List<BioticActionInfo>();
		}



		public int user_status { get; set; }

		public string user_status_name { get; set; }
		public string recaptcha_score { get; set; }
	}
}
