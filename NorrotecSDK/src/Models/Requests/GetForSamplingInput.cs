namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Which mission responses to get for sampling.
    /// </summary>
    public class GetForSamplingInput
    {
    }
}
