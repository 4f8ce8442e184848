namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// The tags to set on a mission.
    /// </summary>
    public class MissionTagInput
    {
    }
}
