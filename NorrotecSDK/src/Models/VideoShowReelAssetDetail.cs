/*
 * Plain data holder for one show-reel video asset: id, video and thumbnail URLs, duration and
 * type.
 */
using System;

namespace Norrotec.SDK.Models {
	public class VideoShowReelAssetDetail {

		public Guid asset_id { get; set; }
		public string video_url { get; set; }
		public string thumbnail_url { get; set; }
		public decimal duration { get; set; }
		public NorrotecEnums.AssetType asset_type { get; set; }
	}
}
