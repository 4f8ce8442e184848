namespace Norrotec.SDK.Models
{
    /// <summary>CostTierKind</summary>
    public enum CostTierKind
    {
        /// <summary>credits</summary>
        credits,

        /// <summary>allocations</summary>
        allocations,
    }
}
