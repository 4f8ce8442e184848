namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A mission as sent to create or update it.
    /// </summary>
    public class MissionInput
    {
    }
}
