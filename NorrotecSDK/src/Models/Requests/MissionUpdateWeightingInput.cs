namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// The weighting to set on a mission.
    /// </summary>
    public class MissionUpdateWeightingInput
    {
    }
}
