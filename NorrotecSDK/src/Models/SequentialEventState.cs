namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Sequential event source.
    /// </summary>
    public enum SequentialEventSource
    {
        /// <summary>Not active.</summary>
        not_active,

        /// <summary>Comes from external source</summary>
        external_source,

        /// <summary>Comes from internal source.</summary>
        internal_source,
    }
    
    /// <summary>
    /// Sequential event status.
    /// </summary>
    public enum SequentialEventStatus
    {
        /// <summary>not active.</summary>
        not_active,

        /// <summary>Scheduled for processing.</summary>
        scheduled,

        /// <summary>Already been processed.</summary>
        processed,

        /// <summary>Error processing this event.</summary>
        error,
    }
    
    /// <summary>
    /// Sequential event kind.
    /// </summary>
    public enum SequentialEventType
    {
        /// <summary>Not active.</summary>
        not_active,

        /// <summary>Cint Launch.</summary>
        cint,

        /// <summary>Mission Quota edit.</summary>
        quota_edit,
    }
}
