namespace Norrotec.SDK.Models
{
    /// <summary>AIProcessingStatus</summary>
    public enum AIProcessingStatus
    {
        /// <summary>not_started</summary>
        not_started,

        /// <summary>processing</summary>
        processing,

        /// <summary>complete</summary>
        complete,

        /// <summary>error</summary>
        error,

        /// <summary>regenerate</summary>
        regenerate,
    }
}
