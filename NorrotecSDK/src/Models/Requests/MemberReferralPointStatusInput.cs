namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A new status for member referral points.
    /// </summary>
    public class MemberReferralPointStatusInput
    {
    }
}
