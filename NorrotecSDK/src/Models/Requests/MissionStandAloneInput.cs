namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A stand-alone mission (tutorial, profiling) as sent to create or update it.
    /// </summary>
    public class MissionStandAloneInput
    {
    }
}
