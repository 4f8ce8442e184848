namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A quota as offered for a brand's missions.
    /// </summary>
    public class CombinedQuota
    {
    }
}
