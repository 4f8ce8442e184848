/*
 * Groups the user, device, IP address, language and score-kind details for a reward.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
	public class RewardContext {
		public RewardContext() {
			// Starts device_session_ids as an empty list, so callers can add ids without a null
			// check.
			device_session_ids = new List<string>();
		}
		public DevicePlatform device_platform { get; set; }
		public string ip_address { get; set; }
		public Guid user_id { get; set; }
		public string device_agent { get; set; }
		public string user_language { get; set; }
		public UserScoreKind user_score_kind { get; set; }
		public List<string> device_session_ids { get; set; }
	}
}
