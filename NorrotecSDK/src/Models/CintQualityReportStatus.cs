namespace Norrotec.SDK.Models
{
    /// <summary>CintQualityReportStatus</summary>
    public enum CintQualityReportStatus
    {
        /// <summary>not_active</summary>
        not_active,

        /// <summary>scheduled</summary>
        scheduled,

        /// <summary>reported</summary>
        reported,

        /// <summary>error</summary>
        error,
    }
}
