namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// An invitation to an incentive program.
    /// </summary>
    public class IncentiveProgramInviteRequest
    {
    }
}
