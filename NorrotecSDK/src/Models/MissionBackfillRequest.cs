/*
 * Inherits everything from MissionBackfillRequestInfo and declares nothing new.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionBackfillRequest : MissionBackfillRequestInfo {
	}
}
