namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// An OAuth account upgrade.
    /// </summary>
    public class OAuthUpgradeRequest
    {
    }
}
