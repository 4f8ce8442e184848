namespace Norrotec.SDK.Models
{
    /// <summary>CintWebHookStatus</summary>
    public enum CintWebHookStatus
    {
        /// <summary>none</summary>
        none,

        /// <summary>scheduled</summary>
        scheduled,

        /// <summary>processed</summary>
        processed,

        /// <summary>ignored</summary>
        ignored,

        /// <summary>error</summary>
        error,
    }
}
