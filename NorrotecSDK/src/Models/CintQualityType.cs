namespace Norrotec.SDK.Models
{
    /// <summary>CintQualityType</summary>
    public enum CintQualityType
    {
        /// <summary>not_active</summary>
        not_active,

        /// <summary>screenout</summary>
        screenout = 2,

        /// <summary>quota_full</summary>
        quota_full,

        /// <summary>quality_terminate</summary>
        quality_terminate,

        /// <summary>complete</summary>
        complete,
    }
}
