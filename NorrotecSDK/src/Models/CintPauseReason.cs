namespace Norrotec.SDK.Models
{
    /// <summary>CintPauseReason</summary>
    public enum CintPauseReason
    {
        /// <summary>not_applicable</summary>
        not_applicable,

        /// <summary>manual_pause</summary>
        manual_pause,

        /// <summary>webhook_pasue</summary>
        webhook_pasue,
    }
}
