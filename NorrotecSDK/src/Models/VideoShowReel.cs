/*
 * Concrete VideoShowReel type adding nothing to the inherited VideoShowReelInfo.
 */
namespace Norrotec.SDK.Models {
	public class VideoShowReel : VideoShowReelInfo { 
		public VideoShowReel() {	}
	}
}
