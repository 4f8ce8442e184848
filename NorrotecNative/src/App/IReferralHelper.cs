/*
 * Declares one call that takes a referral token and returns nothing.
 */
namespace Norrotec.Native.App
{
    public interface IReferralHelper
    {
        void GenerateReferralLinkAndNotify(string referralToken);
    }
}
