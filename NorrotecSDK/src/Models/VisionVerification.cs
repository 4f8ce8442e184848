/*
 * Concrete VisionVerification type with no members beyond the inherited VisionVerificationInfo.
 */
namespace Norrotec.SDK.Models {
	public class VisionVerification : VisionVerificationInfo { 
		public VisionVerification() {	}
	}
}
