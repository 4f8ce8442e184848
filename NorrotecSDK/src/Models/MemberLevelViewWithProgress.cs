/*
 * Extends a member level view with a level_progress object.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MemberLevelViewWithProgress : MemberLevelView {
		public LevelProgressView level_progress { get; set; }
	}
}
