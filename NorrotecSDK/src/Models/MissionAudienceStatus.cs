namespace Norrotec.SDK.Models
{
    /// <summary>
    /// The status of a mission audience.
    /// </summary>
    public enum MissionAudienceStatus
    {
        /// <summary>Mission is being created.</summary>
        creating,
        /// <summary>Mission is active.</summary>
        active,
    }
}
