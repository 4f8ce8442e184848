/*
 * Inherits all of ResearchTypeGroupInfo and declares no new members.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class ResearchTypeGroup : ResearchTypeGroupInfo {
	}
}
