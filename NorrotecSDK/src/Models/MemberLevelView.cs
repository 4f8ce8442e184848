/*
 * Holds a member level's id, ordinal, name and description, plus achieved_utc, which can be null
 * when no achievement time is set.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MemberLevelView {
		public Guid member_level_id { get; set; }
		public int level_ordinal { get; set; }
		public string level_display_name { get; set; }
		public string level_description { get; set; }
		public DateTime? achieved_utc { get; set; }
	}
}
