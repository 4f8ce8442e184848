/*
 * Groups an asset id with an action id and an action response id.
 */
using System;

namespace Norrotec.SDK.Models {
	public class VideoShowReelAssetInfo {

		public Guid asset_id { get; set; }
		public Guid action_id { get; set; }
		public Guid action_response_id { get; set; }
	}
}
