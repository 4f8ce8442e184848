/*
 * Adds no members to MissionAudienceSourceInfo and inherits all of its fields and lookups.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionAudienceSource : MissionAudienceSourceInfo {
	}
}
