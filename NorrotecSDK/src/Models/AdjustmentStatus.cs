namespace Norrotec.SDK.Models
{
    /// <summary>AdjustmentStatus</summary>
    public enum AdjustmentStatus
    {
        /// <summary>mistake</summary>
        mistake,

        /// <summary>refund</summary>
        refund,

        /// <summary>bonus</summary>
        bonus,

        /// <summary>transfer</summary>
        transfer,

        /// <summary>expired</summary>
        expired,

        /// <summary>suzylive_idi</summary>
        suzylive_idi,

        /// <summary>suzylive_fg</summary>
        suzylive_fg,

        /// <summary>suzylive_floater</summary>
        suzylive_floater,
    }
}
