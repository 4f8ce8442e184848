/*
 * Inherits every field and lookup of MissionAudienceInfo and adds no members.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionAudience : MissionAudienceInfo {
	}
}
