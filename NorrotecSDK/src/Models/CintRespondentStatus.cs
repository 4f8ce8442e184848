namespace Norrotec.SDK.Models
{
    /// <summary>CintRespondentStatus</summary>
    public enum CintRespondentStatus
    {
        /// <summary>NotApplicable</summary>
        NotApplicable,

        /// <summary>Started</summary>
        Started,

        /// <summary>Screenout</summary>
        Screenout,

        /// <summary>QuotaFull</summary>
        QuotaFull,

        /// <summary>QualityTerminate</summary>
        QualityTerminate,

        /// <summary>Complete</summary>
        Complete,

        /// <summary>TimedOut</summary>
        TimedOut,

        /// <summary>Unknown</summary>
        Unknown,
    }
}
