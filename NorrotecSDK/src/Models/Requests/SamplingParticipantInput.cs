namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Input of a sampling participant recruit.
    /// </summary>
    public class SamplingParticipantInput
    {
    }
}
