/*
 * Inherits every member of MissionStatusHistoryInfo and adds nothing.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionStatusHistory : MissionStatusHistoryInfo {
	}
}
