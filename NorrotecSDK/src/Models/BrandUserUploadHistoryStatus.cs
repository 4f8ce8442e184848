namespace Norrotec.SDK.Models
{
    /// <summary>BrandUserUploadHistoryStatus</summary>
    public enum BrandUserUploadHistoryStatus
    {
        /// <summary>Pending</summary>
        Pending,

        /// <summary>Failed</summary>
        Failed,

        /// <summary>Successful</summary>
        Successful,

        /// <summary>Errors</summary>
        Errors,
    }
}
