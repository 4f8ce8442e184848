/*
 * SDK model base carrying a show-reel video's read and download URLs.
 */
namespace Norrotec.SDK.Models {
	public class VideoShowReelBase : Norrotec.SDK.SDKModel {
		public string read_video_url { get; set; }
		public string download_video_url { get; set; }
	}
}
