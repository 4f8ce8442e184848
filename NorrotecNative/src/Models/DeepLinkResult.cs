/*
 * Plain holder for three strings: a deep link value, a referral token and a reward identifier.
 */
namespace Norrotec.Native.Models
{
    public class DeepLinkResult
    {
        public string DeepLinkValue { get; set; }
        public string ReferralToken { get; set; }
        public string RewardId { get; set; }
    }
}
