namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents the AvailableHistory recorded for a user.
    /// </summary>
    public class AvailableHistory : AvailableHistoryInfo
    {
    }
}
