namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Action response snapshot kinds.
    /// </summary>
    public enum ActionResponseSnapshotKind
    {
        /// <summary>
        /// Response from an action.
        /// </summary>
        action = 0,

        /// <summary>
        /// Response from a saved pipe.
        /// </summary>
        saved_pipe = 1
    }
}
