namespace Norrotec.SDK.Models
{
    /// <summary>
    /// The status of the user.
    /// </summary>
    public enum MissionCleanRequestUserStatus
    {
        /// <summary>
        /// This user is pendings to be processed.
        /// </summary>
        pending,

        /// <summary>
        /// In the middle of processing the request on this user.
        /// </summary>
        in_progress,

        /// <summary>
        /// The processing on this user is complete.
        /// </summary>
        completed,

        /// <summary>
        /// A processing error occurred.
        /// </summary>
        error,

        /// <summary>
        /// User was not found in datuma.
        /// </summary>
        not_found,

        /// <summary>
        /// When skipping a user because we did a mission clean first and didn't do an unclean first.
        /// </summary>
        previously_processed
    }
}
