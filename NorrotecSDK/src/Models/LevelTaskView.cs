/*
 * Holds one level task: its id, priority, name, description, type and progress-type strings, and a
 * progress total that can be null.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class LevelTaskView {
		public Guid level_task_id { get; set; }
		public string task_description { get; set; }
		public int priority { get; set; }
		public string task_type { get; set; }
		public string task_name { get; set; }
		public string progress_type { get; set; }
		public int? progress_total { get; set; }
	}
}
