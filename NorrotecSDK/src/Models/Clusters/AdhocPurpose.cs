namespace Norrotec.SDK.Models.Clusters
{
    /// <summary>
    ///     Enumeration of adhoc used for deployment taining and ordering
    /// </summary>
    public enum AdhocPurpose { none, suzylive = 1 }
}
