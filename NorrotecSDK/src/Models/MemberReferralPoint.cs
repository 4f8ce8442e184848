/*
 * Concrete referral point model that adds nothing to MemberReferralPointInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MemberReferralPoint : Norrotec.SDK.Models.MemberReferralPointInfo
	{
		public MemberReferralPoint() : base()
		{
		}
		
		
	}
}
