namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A mission's response limit override.
    /// </summary>
    public class MissionResponseUpdateInput
    {
    }
}
