namespace Norrotec.SDK.Models
{
    /// <summary>DataExportStatus</summary>
    public enum DataExportStatus
    {
        /// <summary>pending</summary>
        pending,

        /// <summary>in_progress</summary>
        in_progress,

        /// <summary>completed</summary>
        completed,

        /// <summary>error</summary>
        error,

        /// <summary>cancelled</summary>
        cancelled,
    }
}
