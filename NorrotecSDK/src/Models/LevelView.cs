/*
 * Describes one level by id, ordinal, display name and description, together with the array of its
 * tasks.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class LevelView {
		public Guid member_level_id { get; set; }
		public int level_ordinal { get; set; }
		public string level_display_name { get; set; }
		public string level_description { get; set; }
		public LevelTaskView[] level_tasks { get; set; }
	}
}
