namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Kinds of global mission outcomes.
    /// </summary>
    public enum GlobalMissionOutcome
    {
        /// <summary>
        /// Mission in progress
        /// </summary>
        in_progress,
        /// <summary>
        /// Mission in discarded
        /// </summary>
        discarded,
        /// <summary>
        /// Mission in completed
        /// </summary>
        completed,
        /// <summary>
        /// Mission in screened out
        /// </summary>
        screened_out,
        /// <summary>
        /// Mission in quota full
        /// </summary>
        quota_full,
    }
}
