/*
 * Concrete member referral model that adds nothing to MemberReferralInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MemberReferral : Norrotec.SDK.Models.MemberReferralInfo
	{
		public MemberReferral() : base()
		{
		}
		
		
	}
}
