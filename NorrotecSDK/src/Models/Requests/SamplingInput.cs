namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Input of a sampling launch.
    /// </summary>
    public class SamplingInput
    {
    }
}
