namespace Norrotec.SDK.Models
{
    /// <summary>
    /// The status of restoring a clean.
    /// </summary>
    public enum MissionCleanRequestRestoreStatus
    {
        /// <summary>
        /// Nothing has happened yet.
        /// </summary>
        none,

        /// <summary>
        /// Waiting for restore to be copied.
        /// </summary>
        pending,

        /// <summary>
        /// Restore copy file is completed.
        /// </summary>
        completed,

        /// <summary>
        /// A restore error occured.
        /// </summary>
        error
    }
}
