namespace Norrotec.SDK.Models
{
    /// <summary>
    /// The kind of process we are doing on the mission.
    /// </summary>
    public enum MissionCleanRequestProcessKind
    {
        /// <summary>
        /// Doing a clean.
        /// </summary>
        clean,

        /// <summary>
        /// Doing an unclean.
        /// </summary>
        unclean
    }
}
