namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A partner's rating of a response.
    /// </summary>
    public class PartnerResponseRankInput
    {
    }
}
