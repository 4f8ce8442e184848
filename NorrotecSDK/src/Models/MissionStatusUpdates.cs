/*
 * Carries a mission's id, brand and kind, together with the current and previous values of its
 * status, live status and Cint data, so each pair can be compared to see what changed.
 */
namespace Norrotec.SDK.Models {
	public class MissionStatusUpdates : SDKModel {
		public System.Guid mission_id { get; set; }
		public System.Guid brand_id { get; set; }
		public MissionKind mission_kind { get; set; }

		public MissionStatus current_mission_status { get; set; }
		public MissionStatus previous_mission_status { get; set; }
		public CintMissionData current_cint_mission_data { get; set; }
		public CintMissionData previous_cint_mission_data { get; set; }

		public MissionLiveStatus current_mission_live_status { get; set; }
		public MissionLiveStatus previous_mission_live_status { get; set; }
	}
}
