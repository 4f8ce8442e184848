/*
 * A member level view with progress that adds no members of its own.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class NextLevelView : MemberLevelViewWithProgress {
	}
}
