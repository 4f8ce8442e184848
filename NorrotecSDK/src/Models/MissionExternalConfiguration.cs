/*
 * Holds an optional point adjustment, a points multiplier and a special tile id. Each is nullable,
 * so any of them may be absent.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionExternalConfiguration {
		public int? adjusted_points { get; set; }
		public int? points_multiplier { get; set; }
		public Guid? special_tile_id { get; set; }
	}
}
