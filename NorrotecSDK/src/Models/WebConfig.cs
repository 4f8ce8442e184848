/*
 * Plain settings holder pairing a verification kind with an asset limitation.
 */
using Norrotec.SDK.Models.AssetValidation;

namespace Norrotec.SDK.Models {
	public class WebConfig {
		
		public NorrotecEnums.VerificationKind verification_kind { get; set;}
		public AssetLimitation asset_limitation { get; set;}
	}
}
