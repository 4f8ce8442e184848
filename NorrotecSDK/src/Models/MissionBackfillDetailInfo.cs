/*
 * Summarizes backfill for a mission: whether it can backfill, an optional auto-complete time,
 * counts of responses and requests, and a flag for reaching each limit.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionBackfillDetailInfo {
		public bool can_backfill { get; set; }
		public DateTime? auto_complete_utc { get; set; }
		public int available_responses { get; set; }
		public int removed_responses { get; set; }
		public int backfilled_responses { get; set; }
		public int backfilled_requests { get; set; }
		public bool met_request_limit { get; set; }
		public bool met_response_limit { get; set; }
	}
}
