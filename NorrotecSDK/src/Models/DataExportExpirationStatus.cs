namespace Norrotec.SDK.Models
{
    /// <summary>DataExportExpirationStatus</summary>
    public enum DataExportExpirationStatus
    {
        /// <summary>unexpired</summary>
        unexpired,

        /// <summary>expired</summary>
        expired,

        /// <summary>nonexpirable</summary>
        nonexpirable,
    }
}
